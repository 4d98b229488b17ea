#pragma warning disable 1591

namespace Dalvatec
{
    /// <summary>
    /// Sem documentação disponível.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_entrada_madeira_serrada")]
    [global::System.Serializable()]
    public partial class dalvatec_outra_entrada_madeira_serrada : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Criar um novo objeto dalvatec_outra_entrada_madeira_serrada.
        /// </summary>
        /// <param name="codi_outra_entrada_madeira_serrada">Valor inicial da propriedade codi_outra_entrada_madeira_serrada.</param>
        public static dalvatec_outra_entrada_madeira_serrada Createsawer_outra_entrada_madeira_serrada(global::System.Int32 codi_outra_entrada_madeira_serrada)
        {
            dalvatec_outra_entrada_madeira_serrada dalvatec_outra_entrada_madeira_serrada = new dalvatec_outra_entrada_madeira_serrada();
            dalvatec_outra_entrada_madeira_serrada.codi_outra_entrada_madeira_serrada = codi_outra_entrada_madeira_serrada;
            return dalvatec_outra_entrada_madeira_serrada;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_entrada_madeira_serrada
        {
            get
            {
                return _codi_outra_entrada_madeira_serrada;
            }
            set
            {
                if (_codi_outra_entrada_madeira_serrada != value)
                {
                    Oncodi_outra_entrada_madeira_serradaChanging(value);
                    ReportPropertyChanging("codi_outra_entrada_madeira_serrada");
                    _codi_outra_entrada_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_entrada_madeira_serrada");
                    ReportPropertyChanged("codi_outra_entrada_madeira_serrada");
                    Oncodi_outra_entrada_madeira_serradaChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_entrada_madeira_serrada;
        partial void Oncodi_outra_entrada_madeira_serradaChanging(global::System.Int32 value);
        partial void Oncodi_outra_entrada_madeira_serradaChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                OncodiEmpresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodiEmpresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void OncodiEmpresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodiEmpresaChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_patio_estoque_madeira_serrada
        {
            get
            {
                return _codi_patio_estoque_madeira_serrada;
            }
            set
            {
                OncodiPatioEstoqueMadeiraChanging(value);
                ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
                _codi_patio_estoque_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
                ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
                OncodiPatioEstoqueMadeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_patio_estoque_madeira_serrada;
        partial void OncodiPatioEstoqueMadeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodiPatioEstoqueMadeiraChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_outra_entrada
        {
            get
            {
                return _data_outra_entrada;
            }
            set
            {
                Ondata_outra_entradaChanging(value);
                ReportPropertyChanging("data_outra_entrada");
                _data_outra_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_outra_entrada");
                ReportPropertyChanged("data_outra_entrada");
                Ondata_outra_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_outra_entrada;
        partial void Ondata_outra_entradaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_outra_entradaChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                Onmetr_cubico_totalChanging(value);
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
                Onmetr_cubico_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_cubico_total;
        partial void Onmetr_cubico_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_totalChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                Onmetr_linear_totalChanging(value);
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
                Onmetr_linear_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_linear_total;
        partial void Onmetr_linear_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetr_linear_totalChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                Onqtde_pecas_totalChanging(value);
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
                Onqtde_pecas_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_pecas_total;
        partial void Onqtde_pecas_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_pecas_totalChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_outra_entrada
        {
            get
            {
                return _obse_outra_entrada;
            }
            set
            {
                Onobse_outra_entradaChanging(value);
                ReportPropertyChanging("obse_outra_entrada");
                _obse_outra_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_outra_entrada");
                ReportPropertyChanged("obse_outra_entrada");
                Onobse_outra_entradaChanged();
            }
        }
        private global::System.String _obse_outra_entrada;
        partial void Onobse_outra_entradaChanging(global::System.String value);
        partial void Onobse_outra_entradaChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
            "m", "dalvatec_outra_entrada_madeira_serrada_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada_item> dalvatec_outra_entrada_madeira_serrada_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada_item>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_outra_entrada_madeira_serrada_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada_item>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                            "m", "dalvatec_outra_entrada_madeira_serrada_item", value);
                }
            }
        }

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_madeira_serradasawer_outra_entrada_m" +
            "adeira_serrada", "dalvatec_patio_estoque_madeira_serrada")]
        public global::Dalvatec.dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_entrada_madeira_" +
                        "serrada", "dalvatec_patio_estoque_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_entrada_madeira_" +
                        "serrada", "dalvatec_patio_estoque_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_entrada_madeira_" +
                        "serrada", "dalvatec_patio_estoque_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_outra_entrada_madeira_" +
                            "serrada", "dalvatec_patio_estoque_madeira_serrada", value);
                }
            }
        }

        #endregion

    }
}
