using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_mapa_bomba")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_mapa_bomba : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_mapa_bomba novo.
        /// </summary>
        /// <param name="codi_mapa_bomba">Valor inicial da propriedade codi_mapa_bomba.</param>
        /// <param name="valo_total_saida">Valor inicial da propriedade valo_total_saida.</param>
        public static ralritor_mapa_bomba Createralritor_mapa_bomba(global::System.Int32 codi_mapa_bomba, global::System.Decimal valo_total_saida)
        {
            ralritor_mapa_bomba ralritor_mapa_bomba = new ralritor_mapa_bomba();
            ralritor_mapa_bomba.codi_mapa_bomba = codi_mapa_bomba;
            ralritor_mapa_bomba.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_mapa_bomba
        {
            get
            {
                return _codi_mapa_bomba;
            }
            set
            {
                if (_codi_mapa_bomba != value)
                {
                    Oncodi_mapa_bombaChanging(value);
                    ReportPropertyChanging("codi_mapa_bomba");
                    _codi_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                    ReportPropertyChanged("codi_mapa_bomba");
                    Oncodi_mapa_bombaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mapa_bomba;
        partial void Oncodi_mapa_bombaChanging(global::System.Int32 value);
        partial void Oncodi_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_mapa_bomba
        {
            get
            {
                return _data_mapa_bomba;
            }
            set
            {
                Ondata_mapa_bombaChanging(value);
                ReportPropertyChanging("data_mapa_bomba");
                _data_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_mapa_bomba");
                ReportPropertyChanged("data_mapa_bomba");
                Ondata_mapa_bombaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_mapa_bomba;
        partial void Ondata_mapa_bombaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_mapa_bomba
        {
            get
            {
                return _obse_mapa_bomba;
            }
            set
            {
                Onobse_mapa_bombaChanging(value);
                ReportPropertyChanging("obse_mapa_bomba");
                _obse_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_mapa_bomba");
                ReportPropertyChanged("obse_mapa_bomba");
                Onobse_mapa_bombaChanged();
            }
        }
        private global::System.String _obse_mapa_bomba;
        partial void Onobse_mapa_bombaChanging(global::System.String value);
        partial void Onobse_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_saida
        {
            get
            {
                return _valo_total_saida;
            }
            set
            {
                Onvalo_total_saidaChanging(value);
                ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
                Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.ralritor_mapa_bomba_item> ralritor_mapa_bomba_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.ralritor_mapa_bomba_item>("CashModelo.ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.ralritor_mapa_bomba_item>("CashModelo.ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item", value);
                }
            }
        }

        #endregion
    }
}
