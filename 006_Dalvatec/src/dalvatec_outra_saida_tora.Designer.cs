using System;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Metadoc available for dalvatec_outra_saida_tora
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_saida_tora")]
    public partial class dalvatec_outra_saida_tora : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new dalvatec_outra_saida_tora object.
        /// </summary>
        /// <param name="codi_outra_saida_tora">Initial value of the codi_outra_saida_tora property.</param>
        public static dalvatec_outra_saida_tora Createsawer_outra_saida_tora(global::System.Int32 codi_outra_saida_tora)
        {
            dalvatec_outra_saida_tora dalvatec_outra_saida_tora = new dalvatec_outra_saida_tora();
            dalvatec_outra_saida_tora.codi_outra_saida_tora = codi_outra_saida_tora;
            return dalvatec_outra_saida_tora;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available for codi_outra_saida_tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_saida_tora
        {
            get
            {
                return _codi_outra_saida_tora;
            }
            set
            {
                if (_codi_outra_saida_tora != value)
                {
                    codi_outra_saida_toraChanging(value);
                    ReportPropertyChanging("codi_outra_saida_tora");
                    _codi_outra_saida_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_tora");
                    ReportPropertyChanged("codi_outra_saida_tora");
                    codi_outra_saida_toraChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_tora;
        partial void codi_outra_saida_toraChanging(global::System.Int32 value);
        partial void codi_outra_saida_toraChanged();
    
        /// <summary>
        /// No Metadoc available for data_outra_saida_tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_outra_saida_tora
        {
            get
            {
                return _data_outra_saida_tora;
            }
            set
            {
                data_outra_saida_toraChanging(value);
                ReportPropertyChanging("data_outra_saida_tora");
                _data_outra_saida_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_outra_saida_tora");
                ReportPropertyChanged("data_outra_saida_tora");
                data_outra_saida_toraChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_outra_saida_tora;
        partial void data_outra_saida_toraChanging(Nullable<global::System.DateTime> value);
        partial void data_outra_saida_toraChanged();
    
        /// <summary>
        /// No Metadoc available for qtde_tora_outra_saida
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> qtde_tora_outra_saida
        {
            get
            {
                return _qtde_tora_outra_saida;
            }
            set
            {
                qtde_tora_outra_saidaChanging(value);
                ReportPropertyChanging("qtde_tora_outra_saida");
                _qtde_tora_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_tora_outra_saida");
                ReportPropertyChanged("qtde_tora_outra_saida");
                qtde_tora_outra_saidaChanged();
            }
        }
        private Nullable<global::System.Int32> _qtde_tora_outra_saida;
        partial void qtde_tora_outra_saidaChanging(Nullable<global::System.Int32> value);
        partial void qtde_tora_outra_saidaChanged();
    
        /// <summary>
        /// No Metadoc available for metr_cubico_aritmetico_outra_saida
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_outra_saida
        {
            get
            {
                return _metr_cubico_aritmetico_outra_saida;
            }
            set
            {
                metr_cubico_aritmetico_outra_saidaChanging(value);
                ReportPropertyChanging("metr_cubico_aritmetico_outra_saida");
                _metr_cubico_aritmetico_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_outra_saida");
                ReportPropertyChanged("metr_cubico_aritmetico_outra_saida");
                metr_cubico_aritmetico_outra_saidaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_outra_saida;
        partial void metr_cubico_aritmetico_outra_saidaChanging(Nullable<global::System.Decimal> value);
        partial void metr_cubico_aritmetico_outra_saidaChanged();
    
        /// <summary>
        /// No Metadoc available for metr_cubico_geometrico_outra_saida
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_outra_saida
        {
            get
            {
                return _metr_cubico_geometrico_outra_saida;
            }
            set
            {
                metr_cubico_geometrico_outra_saidaChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_outra_saida");
                _metr_cubico_geometrico_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_geometrico_outra_saida");
                ReportPropertyChanged("metr_cubico_geometrico_outra_saida");
                metr_cubico_geometrico_outra_saidaChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_outra_saida;
        partial void metr_cubico_geometrico_outra_saidaChanging(Nullable<global::System.Decimal> value);
        partial void metr_cubico_geometrico_outra_saidaChanged();
    
        /// <summary>
        /// No Metadoc available for obse_outra_saida
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_outra_saida
        {
            get
            {
                return _obse_outra_saida;
            }
            set
            {
                obse_outra_saidaChanging(value);
                ReportPropertyChanging("obse_outra_saida");
                _obse_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_outra_saida");
                ReportPropertyChanged("obse_outra_saida");
                obse_outra_saidaChanged();
            }
        }
        private global::System.String _obse_outra_saida;
        partial void obse_outra_saidaChanging(global::System.String value);
        partial void obse_outra_saidaChanged();
    
        /// <summary>
        /// No Metadoc available for codi_patio_estoque_tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_patio_estoque_tora
        {
            get
            {
                return _codi_patio_estoque_tora;
            }
            set
            {
                codi_patio_estoque_toraChanging(value);
                ReportPropertyChanging("codi_patio_estoque_tora");
                _codi_patio_estoque_tora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_tora");
                ReportPropertyChanged("codi_patio_estoque_tora");
                codi_patio_estoque_toraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_tora;
        partial void codi_patio_estoque_toraChanging(Nullable<global::System.Int16> value);
        partial void codi_patio_estoque_toraChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available for dalvatec_outra_saida_torasawer_outra_saida_tora_item
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_outra_saida_tora_item> dalvatec_outra_saida_tora_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_outra_saida_tora_item>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_outra_saida_tora_item>("DalvatecModelo.dalvatec_outra_saida_torasawer_outra_saida_tora_item", "dalvatec_outra_saida_tora_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for dalvatec_patio_estoque_torasawer_outra_saida_tora
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_torasawer_outra_saida_tora", "dalvatec_patio_estoque_tora")]
        public global::Dalvatec.dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_outra_saida_tora", "dalvatec_patio_estoque_tora").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_outra_saida_tora", "dalvatec_patio_estoque_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_patio_estoque_toraReference
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_patio_estoque_tora> dalvatec_patio_estoque_toraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_outra_saida_tora", "dalvatec_patio_estoque_tora");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_patio_estoque_tora>("DalvatecModelo.dalvatec_patio_estoque_torasawer_outra_saida_tora", "dalvatec_patio_estoque_tora", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
