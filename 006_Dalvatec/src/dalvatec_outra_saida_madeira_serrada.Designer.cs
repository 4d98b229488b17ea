using System;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Metadoc available for dalvatec_outra_saida_madeira_serrada
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_saida_madeira_serrada")]
    public partial class dalvatec_outra_saida_madeira_serrada : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new dalvatec_outra_saida_madeira_serrada object.
        /// </summary>
        /// <param name="codi_outra_saida_madeira_serrada">Initial value of the codi_outra_saida_madeira_serrada property.</param>
        public static dalvatec_outra_saida_madeira_serrada Createsawer_outra_saida_madeira_serrada(global::System.Int32 codi_outra_saida_madeira_serrada)
        {
            dalvatec_outra_saida_madeira_serrada dalvatec_outra_saida_madeira_serrada = new dalvatec_outra_saida_madeira_serrada();
            dalvatec_outra_saida_madeira_serrada.codi_outra_saida_madeira_serrada = codi_outra_saida_madeira_serrada;
            return dalvatec_outra_saida_madeira_serrada;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadoc available for codi_outra_saida_madeira_serrada
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_saida_madeira_serrada
        {
            get
            {
                return _codi_outra_saida_madeira_serrada;
            }
            set
            {
                if (_codi_outra_saida_madeira_serrada != value)
                {
                    codi_outra_saida_madeira_serradaChanging(value);
                    ReportPropertyChanging("codi_outra_saida_madeira_serrada");
                    _codi_outra_saida_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_saida_madeira_serrada");
                    ReportPropertyChanged("codi_outra_saida_madeira_serrada");
                    codi_outra_saida_madeira_serradaChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_saida_madeira_serrada;
        partial void codi_outra_saida_madeira_serradaChanging(global::System.Int32 value);
        partial void codi_outra_saida_madeira_serradaChanged();
    
        /// <summary>
        /// No Metadoc available for codi_empresa
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                codi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                codi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void codi_empresaChanging(Nullable<global::System.Int16> value);
        partial void codi_empresaChanged();
    
        /// <summary>
        /// No Metadoc available for codi_patio_estoque_madeira_serrada
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                codi_patio_estoque_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
                codi_patio_estoque_madeira_serradaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_patio_estoque_madeira_serrada;
        partial void codi_patio_estoque_madeira_serradaChanging(Nullable<global::System.Int16> value);
        partial void codi_patio_estoque_madeira_serradaChanged();
    
        /// <summary>
        /// No Metadoc available for data_outra_saida
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_outra_saida
        {
            get
            {
                return _data_outra_saida;
            }
            set
            {
                data_outra_saidaChanging(value);
                ReportPropertyChanging("data_outra_saida");
                _data_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_outra_saida");
                ReportPropertyChanged("data_outra_saida");
                data_outra_saidaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_outra_saida;
        partial void data_outra_saidaChanging(Nullable<global::System.DateTime> value);
        partial void data_outra_saidaChanged();
    
        /// <summary>
        /// No Metadoc available for metr_cubico_total
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                metr_cubico_totalChanging(value);
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
                metr_cubico_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total;
        partial void metr_cubico_totalChanging(Nullable<global::System.Decimal> value);
        partial void metr_cubico_totalChanged();
    
        /// <summary>
        /// No Metadoc available for metr_linear_total
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                metr_linear_totalChanging(value);
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
                metr_linear_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_linear_total;
        partial void metr_linear_totalChanging(Nullable<global::System.Decimal> value);
        partial void metr_linear_totalChanged();
    
        /// <summary>
        /// No Metadoc available for qtde_pecas_total
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                qtde_pecas_totalChanging(value);
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
                qtde_pecas_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_pecas_total;
        partial void qtde_pecas_totalChanging(Nullable<global::System.Decimal> value);
        partial void qtde_pecas_totalChanged();
    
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

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available for dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_outra_saida_madeira_serrada_item> dalvatec_outra_saida_madeira_serrada_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_outra_saida_madeira_serrada_item>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_outra_saida_madeira_serrada_item>("DalvatecModelo.dalvatec_outra_saida_madeira_serradasawer_outra_saida_madeira_serrada_item", "dalvatec_outra_saida_madeira_serrada_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available for dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada")]
        public global::Dalvatec.dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for dalvatec_patio_estoque_madeira_serradaReference
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_saida_madeira_serrada", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
