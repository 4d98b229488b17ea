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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_carteira_cobranca")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_carteira_cobranca : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_carteira_cobranca novo.
        /// </summary>
        /// <param name="codi_carteira_cobranca">Valor inicial da propriedade codi_carteira_cobranca.</param>
        public static cash_carteira_cobranca Createcash_carteira_cobranca(global::System.Int16 codi_carteira_cobranca)
        {
            cash_carteira_cobranca cash_carteira_cobranca = new cash_carteira_cobranca();
            cash_carteira_cobranca.codi_carteira_cobranca = codi_carteira_cobranca;
            return cash_carteira_cobranca;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                if (_codi_carteira_cobranca != value)
                {
                    this.ReportPropertyChanging("codi_carteira_cobranca");
                    _codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                    this.ReportPropertyChanged("codi_carteira_cobranca");
                }
            }
        }
        private global::System.Int16 _codi_carteira_cobranca;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_carteira_cobranca
        {
            get
            {
                return _desc_carteira_cobranca;
            }
            set
            {
                this.ReportPropertyChanging("desc_carteira_cobranca");
                _desc_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_carteira_cobranca");
                this.ReportPropertyChanged("desc_carteira_cobranca");
            }
        }
        private global::System.String _desc_carteira_cobranca;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abre_carteira_cobranca
        {
            get
            {
                return _abre_carteira_cobranca;
            }
            set
            {
                this.ReportPropertyChanging("abre_carteira_cobranca");
                _abre_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "abre_carteira_cobranca");
                this.ReportPropertyChanged("abre_carteira_cobranca");
            }
        }
        private global::System.String _abre_carteira_cobranca;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_centro_custo_exclusivo
        {
            get
            {
                return _codi_centro_custo_exclusivo;
            }
            set
            {
                this.ReportPropertyChanging("codi_centro_custo_exclusivo");
                _codi_centro_custo_exclusivo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_exclusivo");
                this.ReportPropertyChanged("codi_centro_custo_exclusivo");
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_exclusivo;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_pagar> cash_conta_pagar
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_carteira_cobranca", "cash_conta_pagar", value);
                }
            }
        }
        #endregion
    }
}
