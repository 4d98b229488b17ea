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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_agrupamento_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_agrupamento_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_pagar_agrupamento_item novo.
        /// </summary>
        /// <param name="codi_conta_pagar_agrupamento_item">Valor inicial da propriedade codi_conta_pagar_agrupamento_item.</param>
        /// <param name="valo_acrescimo">Valor inicial da propriedade valo_acrescimo.</param>
        /// <param name="valo_deducao">Valor inicial da propriedade valo_deducao.</param>
        /// <param name="valo_aberto">Valor inicial da propriedade valo_aberto.</param>
        /// <param name="valo_liquidado">Valor inicial da propriedade valo_liquidado.</param>
        public static cash_conta_pagar_agrupamento_item Createcash_conta_pagar_agrupamento_item(global::System.Int32 codi_conta_pagar_agrupamento_item, global::System.Decimal valo_acrescimo, global::System.Decimal valo_deducao, global::System.Decimal valo_aberto, global::System.Decimal valo_liquidado)
        {
            cash_conta_pagar_agrupamento_item cash_conta_pagar_agrupamento_item = new cash_conta_pagar_agrupamento_item();
            cash_conta_pagar_agrupamento_item.codi_conta_pagar_agrupamento_item = codi_conta_pagar_agrupamento_item;
            cash_conta_pagar_agrupamento_item.valo_acrescimo = valo_acrescimo;
            cash_conta_pagar_agrupamento_item.valo_deducao = valo_deducao;
            cash_conta_pagar_agrupamento_item.valo_aberto = valo_aberto;
            cash_conta_pagar_agrupamento_item.valo_liquidado = valo_liquidado;
            return cash_conta_pagar_agrupamento_item;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_agrupamento_item
        {
            get
            {
                return _codi_conta_pagar_agrupamento_item;
            }
            set
            {
                if (_codi_conta_pagar_agrupamento_item != value)
                {
                    Oncodi_conta_pagar_agrupamento_itemChanging(value);
                    ReportPropertyChanging("codi_conta_pagar_agrupamento_item");
                    _codi_conta_pagar_agrupamento_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento_item");
                    ReportPropertyChanged("codi_conta_pagar_agrupamento_item");
                    Oncodi_conta_pagar_agrupamento_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_agrupamento_item;
        partial void Oncodi_conta_pagar_agrupamento_itemChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_agrupamento_itemChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar_agrupamento
        {
            get
            {
                return _codi_conta_pagar_agrupamento;
            }
            set
            {
                Oncodi_conta_pagar_agrupamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_agrupamento");
                _codi_conta_pagar_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento");
                ReportPropertyChanged("codi_conta_pagar_agrupamento");
                Oncodi_conta_pagar_agrupamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_agrupamento;
        partial void Oncodi_conta_pagar_agrupamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_agrupamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar
        {
            get
            {
                return _codi_conta_pagar;
            }
            set
            {
                Oncodi_conta_pagarChanging(value);
                ReportPropertyChanging("codi_conta_pagar");
                _codi_conta_pagar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar");
                ReportPropertyChanged("codi_conta_pagar");
                Oncodi_conta_pagarChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar;
        partial void Oncodi_conta_pagarChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagarChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_acrescimo
        {
            get
            {
                return _valo_acrescimo;
            }
            set
            {
                Onvalo_acrescimoChanging(value);
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
                Onvalo_acrescimoChanged();
            }
        }
        private global::System.Decimal _valo_acrescimo;
        partial void Onvalo_acrescimoChanging(global::System.Decimal value);
        partial void Onvalo_acrescimoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_deducao
        {
            get
            {
                return _valo_deducao;
            }
            set
            {
                Onvalo_deducaoChanging(value);
                ReportPropertyChanging("valo_deducao");
                _valo_deducao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
                Onvalo_deducaoChanged();
            }
        }
        private global::System.Decimal _valo_deducao;
        partial void Onvalo_deducaoChanging(global::System.Decimal value);
        partial void Onvalo_deducaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                Onvalo_abertoChanging(value);
                ReportPropertyChanging("valo_aberto");
                _valo_aberto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
                Onvalo_abertoChanged();
            }
        }
        private global::System.Decimal _valo_aberto;
        partial void Onvalo_abertoChanging(global::System.Decimal value);
        partial void Onvalo_abertoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                Onvalo_liquidadoChanging(value);
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
                Onvalo_liquidadoChanged();
            }
        }
        private global::System.Decimal _valo_liquidado;
        partial void Onvalo_liquidadoChanging(global::System.Decimal value);
        partial void Onvalo_liquidadoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento")]
        public global::Dalvatec.cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_conta_pagar_agrupamento> cash_conta_pagar_agrupamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar")]
        public global::Dalvatec.cash_conta_pagar cash_conta_pagar
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_conta_pagar> cash_conta_pagarReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar", value);
                }
            }
        }

        #endregion
    }
}
