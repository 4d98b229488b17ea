#pragma warning disable 1591

namespace Dalvatec
{
    /// <summary>
    /// Sem documentação disponível.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_outra_entrada_madeira_serrada_item")]
    [global::System.Serializable()]
    public partial class dalvatec_outra_entrada_madeira_serrada_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Criar um novo objeto dalvatec_outra_entrada_madeira_serrada_item.
        /// </summary>
        /// <param name="codi_outra_entrada_madeira_serrada_item">Valor inicial da propriedade codi_outra_entrada_madeira_serrada_item.</param>
        public static dalvatec_outra_entrada_madeira_serrada_item Createsawer_outra_entrada_madeira_serrada_item(global::System.Int32 codi_outra_entrada_madeira_serrada_item)
        {
            dalvatec_outra_entrada_madeira_serrada_item dalvatec_outra_entrada_madeira_serrada_item = new dalvatec_outra_entrada_madeira_serrada_item();
            dalvatec_outra_entrada_madeira_serrada_item.codi_outra_entrada_madeira_serrada_item = codi_outra_entrada_madeira_serrada_item;
            return dalvatec_outra_entrada_madeira_serrada_item;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_outra_entrada_madeira_serrada_item
        {
            get
            {
                return _codi_outra_entrada_madeira_serrada_item;
            }
            set
            {
                if (_codi_outra_entrada_madeira_serrada_item != value)
                {
                    Oncodi_outra_entrada_madeira_serrada_itemChanging(value);
                    ReportPropertyChanging("codi_outra_entrada_madeira_serrada_item");
                    _codi_outra_entrada_madeira_serrada_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_entrada_madeira_serrada_item");
                    ReportPropertyChanged("codi_outra_entrada_madeira_serrada_item");
                    Oncodi_outra_entrada_madeira_serrada_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_outra_entrada_madeira_serrada_item;
        partial void Oncodi_outra_entrada_madeira_serrada_itemChanging(global::System.Int32 value);
        partial void Oncodi_outra_entrada_madeira_serrada_itemChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_outra_entrada_madeira_serrada
        {
            get
            {
                return _codi_outra_entrada_madeira_serrada;
            }
            set
            {
                Oncodi_outra_entrada_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_outra_entrada_madeira_serrada");
                _codi_outra_entrada_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outra_entrada_madeira_serrada");
                ReportPropertyChanged("codi_outra_entrada_madeira_serrada");
                Oncodi_outra_entrada_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_outra_entrada_madeira_serrada;
        partial void Oncodi_outra_entrada_madeira_serradaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_outra_entrada_madeira_serradaChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                Oncodi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                _codi_especie_madeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                Oncodi_especie_madeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeiraChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_madeira_serrada
        {
            get
            {
                return _codi_madeira_serrada;
            }
            set
            {
                Oncodi_madeira_serradaChanging(value);
                ReportPropertyChanging("codi_madeira_serrada");
                _codi_madeira_serrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_madeira_serrada");
                ReportPropertyChanged("codi_madeira_serrada");
                Oncodi_madeira_serradaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_madeira_serrada;
        partial void Oncodi_madeira_serradaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_madeira_serradaChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> qtde_pecas
        {
            get
            {
                return _qtde_pecas;
            }
            set
            {
                Onqtde_pecasChanging(value);
                ReportPropertyChanging("qtde_pecas");
                _qtde_pecas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pecas");
                ReportPropertyChanged("qtde_pecas");
                Onqtde_pecasChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _qtde_pecas;
        partial void Onqtde_pecasChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onqtde_pecasChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncomp_peca_metroChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> cabe_peca_metro
        {
            get
            {
                return _cabe_peca_metro;
            }
            set
            {
                Oncabe_peca_metroChanging(value);
                ReportPropertyChanging("cabe_peca_metro");
                _cabe_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cabe_peca_metro");
                ReportPropertyChanged("cabe_peca_metro");
                Oncabe_peca_metroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _cabe_peca_metro;
        partial void Oncabe_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncabe_peca_metroChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> larg_peca_cm
        {
            get
            {
                return _larg_peca_cm;
            }
            set
            {
                Onlarg_peca_cmChanging(value);
                ReportPropertyChanging("larg_peca_cm");
                _larg_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_cm");
                ReportPropertyChanged("larg_peca_cm");
                Onlarg_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _larg_peca_cm;
        partial void Onlarg_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlarg_peca_cmChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> espe_peca_cm
        {
            get
            {
                return _espe_peca_cm;
            }
            set
            {
                Onespe_peca_cmChanging(value);
                ReportPropertyChanging("espe_peca_cm");
                _espe_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "espe_peca_cm");
                ReportPropertyChanged("espe_peca_cm");
                Onespe_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _espe_peca_cm;
        partial void Onespe_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onespe_peca_cmChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> reba_peca_cm
        {
            get
            {
                return _reba_peca_cm;
            }
            set
            {
                Onreba_peca_cmChanging(value);
                ReportPropertyChanging("reba_peca_cm");
                _reba_peca_cm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "reba_peca_cm");
                ReportPropertyChanged("reba_peca_cm");
                Onreba_peca_cmChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _reba_peca_cm;
        partial void Onreba_peca_cmChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onreba_peca_cmChanged();

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> metr_cubico_total_peca
        {
            get
            {
                return _metr_cubico_total_peca;
            }
            set
            {
                Onmetr_cubico_total_pecaChanging(value);
                ReportPropertyChanging("metr_cubico_total_peca");
                _metr_cubico_total_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
                ReportPropertyChanged("metr_cubico_total_peca");
                Onmetr_cubico_total_pecaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _metr_cubico_total_peca;
        partial void Onmetr_cubico_total_pecaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_total_pecaChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
            "m", "dalvatec_outra_entrada_madeira_serrada")]
        public global::Dalvatec.dalvatec_outra_entrada_madeira_serrada dalvatec_outra_entrada_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_outra_entrada_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_outra_entrada_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada> dalvatec_outra_entrada_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_outra_entrada_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_outra_entrada_madeira_serrada>("DalvatecModelo.dalvatec_outra_entrada_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                            "m", "dalvatec_outra_entrada_madeira_serrada", value);
                }
            }
        }

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_especie_madeirasawer_outra_entrada_madeira_serrada_ite" +
            "m", "dalvatec_especie_madeira")]
        public global::Dalvatec.dalvatec_especie_madeira dalvatec_especie_madeira
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_especie_madeira").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_especie_madeira").Value = value;
            }
        }
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_especie_madeira> dalvatec_especie_madeiraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_especie_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_outra_entrada_madeira_serrada_ite" +
                            "m", "dalvatec_especie_madeira", value);
                }
            }
        }

    
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_outra_entrada_madeira_serrada_item", "dalvatec_madeira_serrada")]
        public global::Dalvatec.dalvatec_madeira_serrada dalvatec_madeira_serrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_madeira_serrada").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_madeira_serrada").Value = value;
            }
        }
        /// <summary>
        /// Sem documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                        "m", "dalvatec_madeira_serrada");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_outra_entrada_madeira_serrada_ite" +
                            "m", "dalvatec_madeira_serrada", value);
                }
            }
        }

        #endregion

    }
}
