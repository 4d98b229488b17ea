namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_saida_defensivo_fertilizante_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_saida_defensivo_fertilizante_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_saida_defensivo_fertilizante_item object.
        /// </summary>
        /// <param name="codi_saida_defensivo_fertilizante_item">Initial value of the codi_saida_defensivo_fertilizante_item property.</param>
        public static frota_saida_defensivo_fertilizante_item Createfrota_saida_defensivo_fertilizante_item(global::System.Int32 codi_saida_defensivo_fertilizante_item)
        {
            frota_saida_defensivo_fertilizante_item frota_saida_defensivo_fertilizante_item = new frota_saida_defensivo_fertilizante_item();
            frota_saida_defensivo_fertilizante_item.codi_saida_defensivo_fertilizante_item = codi_saida_defensivo_fertilizante_item;
            return frota_saida_defensivo_fertilizante_item;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_saida_defensivo_fertilizante_item
        {
            get
            {
                return _codi_saida_defensivo_fertilizante_item;
            }
            set
            {
                if (_codi_saida_defensivo_fertilizante_item != value)
                {
                    Oncodi_saida_defensivo_fertilizante_itemChanging(value);
                    ReportPropertyChanging("codi_saida_defensivo_fertilizante_item");
                    _codi_saida_defensivo_fertilizante_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_saida_defensivo_fertilizante_item");
                    Oncodi_saida_defensivo_fertilizante_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_saida_defensivo_fertilizante_item;
        partial void Oncodi_saida_defensivo_fertilizante_itemChanging(global::System.Int32 value);
        partial void Oncodi_saida_defensivo_fertilizante_itemChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_saida_defensivo_fertilizante
        {
            get
            {
                return _codi_saida_defensivo_fertilizante;
            }
            set
            {
                Oncodi_saida_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_saida_defensivo_fertilizante");
                _codi_saida_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante");
                ReportPropertyChanged("codi_saida_defensivo_fertilizante");
                Oncodi_saida_defensivo_fertilizanteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_saida_defensivo_fertilizante;
        partial void Oncodi_saida_defensivo_fertilizanteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_saida_defensivo_fertilizanteChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_defensivo_fertilizante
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
        private global::System.Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_defensivo_fertilizanteChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_saida
        {
            get
            {
                return _qtde_saida;
            }
            set
            {
                Onqtde_saidaChanging(value);
                ReportPropertyChanging("qtde_saida");
                _qtde_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_saida");
                ReportPropertyChanged("qtde_saida");
                Onqtde_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_saida;
        partial void Onqtde_saidaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_saidaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncust_unitarioChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _cust_total;
        partial void Oncust_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncust_totalChanged();

        #endregion

    	#region Navigation Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_saida_defensivo_fertilizante frota_saida_defensivo_fertilizante
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_saida_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_saida_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_saida_defensivo_fertilizante> frota_saida_defensivo_fertilizanteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_saida_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_saida_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_defensivo_fertilizante frota_defensivo_fertilizante
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_defensivo_fertilizante> frota_defensivo_fertilizanteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante", value);
                }
            }
        }
        #endregion

    }

    #endregion

    
}
