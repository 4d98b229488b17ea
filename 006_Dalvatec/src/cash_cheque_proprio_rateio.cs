using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio_rateio novo.
        /// </summary>
        /// <param name="codi_cheque_proprio_rateio">Valor inicial da propriedade codi_cheque_proprio_rateio.</param>
        /// <param name="codi_conta_radar">Valor inicial da propriedade codi_conta_radar.</param>
        public static cash_cheque_proprio_rateio Createcash_cheque_proprio_rateio(global::System.Int32 codi_cheque_proprio_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_cheque_proprio_rateio cash_cheque_proprio_rateio = new cash_cheque_proprio_rateio();
            cash_cheque_proprio_rateio.codi_cheque_proprio_rateio = codi_cheque_proprio_rateio;
            cash_cheque_proprio_rateio.codi_conta_radar = codi_conta_radar;
            return cash_cheque_proprio_rateio;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cheque_proprio_rateio
        {
            get
            {
                return _codi_cheque_proprio_rateio;
            }
            set
            {
                if (_codi_cheque_proprio_rateio != value)
                {
                    Oncodi_cheque_proprio_rateioChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio_rateio");
                    _codi_cheque_proprio_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_rateio");
                    ReportPropertyChanged("codi_cheque_proprio_rateio");
                    Oncodi_cheque_proprio_rateioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cheque_proprio_rateio;
        partial void Oncodi_cheque_proprio_rateioChanging(global::System.Int32 value);
        partial void Oncodi_cheque_proprio_rateioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                Oncodi_cheque_proprioChanging(value);
                ReportPropertyChanging("codi_cheque_proprio");
                _codi_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                ReportPropertyChanged("codi_cheque_proprio");
                Oncodi_cheque_proprioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_proprioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                Oncodi_conta_contabil_debitoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
                Oncodi_conta_contabil_debitoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_debitoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                Oncodi_conta_contabil_creditoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
                Oncodi_conta_contabil_creditoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_creditoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                Onvalo_rateioChanging(value);
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_rateioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio")]
        public global::Dalvatec.cash_cheque_proprio cash_cheque_proprio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_cheque_proprio> cash_cheque_proprioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio", value);
                }
            }
        }

        #endregion
    }
}
