using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Gourmet
{
    #region Entidades

    /// <summary>
    /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_conta_receber_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_conta_receber_rateio : EntityObject
    {
        #region Método de fábrica
        
        /// <summary>
        /// Criar um novo objeto cash_conta_receber_rateio.
        /// </summary>
        /// <param name="codi_conta_receber_rateio">Valor inicial da propriedade codi_conta_receber_rateio.</param>
        /// <param name="codi_conta_radar">Valor inicial da propriedade codi_conta_radar.</param>
        public static cash_conta_receber_rateio Createcash_conta_receber_rateio(global::System.Int32 codi_conta_receber_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_conta_receber_rateio cash_conta_receber_rateio = new cash_conta_receber_rateio();
            cash_conta_receber_rateio.codi_conta_receber_rateio = codi_conta_receber_rateio;
            cash_conta_receber_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_receber_rateio;
        }
        #endregion
        #region Propriedades primitivas
        
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_rateio
        {
            get
            {
                return _codi_conta_receber_rateio;
            }
            set
            {
                if (_codi_conta_receber_rateio != value)
                {
                    Oncodi_conta_receber_rateioChanging(value);
                    ReportPropertyChanging("codi_conta_receber_rateio");
                    _codi_conta_receber_rateio = StructuralObject.SetValidValue(value, "codi_conta_receber_rateio");
                    ReportPropertyChanged("codi_conta_receber_rateio");
                    Oncodi_conta_receber_rateioChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_receber_rateio;
        partial void Oncodi_conta_receber_rateioChanging(global::System.Int32 value);
        partial void Oncodi_conta_receber_rateioChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                Oncodi_centro_custoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                Oncodi_centro_custoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
        partial void Oncodi_centro_custoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custoChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                Oncodi_conta_contabil_debitoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
                Oncodi_conta_contabil_debitoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_debito;
        partial void Oncodi_conta_contabil_debitoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_debitoChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                Oncodi_conta_contabil_creditoChanging(value);
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
                Oncodi_conta_contabil_creditoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_contabil_credito;
        partial void Oncodi_conta_contabil_creditoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_contabil_creditoChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                Onvalo_rateioChanging(value);
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
                Onvalo_rateioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_rateio;
        partial void Onvalo_rateioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_rateioChanged();
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();

        #endregion
    
        #region Propriedades de navegação
    
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// Não possui documentação. Adicione <summary> e </summary> no arquivo de orientação.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

}
