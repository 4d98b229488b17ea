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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_centro_custo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_centro_custo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_centro_custo novo.
        /// </summary>
        /// <param name="codi_centro_custo">Valor inicial da propriedade codi_centro_custo.</param>
        /// <param name="codi_empresa_radar">Valor inicial da propriedade codi_empresa_radar.</param>
        public static cash_centro_custo Createcash_centro_custo(global::System.Int16 codi_centro_custo, global::System.Int16 codi_empresa_radar)
        {
            cash_centro_custo cash_centro_custo = new cash_centro_custo();
            cash_centro_custo.codi_centro_custo = codi_centro_custo;
            cash_centro_custo.codi_empresa_radar = codi_empresa_radar;
            return cash_centro_custo;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                if (_codi_centro_custo != value)
                {
                    this.ReportPropertyChanging("codi_centro_custo");
                    _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                    this.ReportPropertyChanged("codi_centro_custo");
                }
            }
        }
        private global::System.Int16 _codi_centro_custo;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_reduzido
        {
            get
            {
                return _nume_codigo_reduzido;
            }
            set
            {
                this.ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                this.ReportPropertyChanged("nume_codigo_reduzido");
            }
        }
        private global::System.String _nume_codigo_reduzido;
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_centro_custo
        {
            get
            {
                return _nome_centro_custo;
            }
            set
            {
                this.ReportPropertyChanging("nome_centro_custo");
                _nome_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_centro_custo");
                this.ReportPropertyChanged("nome_centro_custo");
            }
        }
        private global::System.String _nome_centro_custo;

        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar
        {
            get
            {
                return _codi_empresa_radar;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_radar");
                this.ReportPropertyChanged("codi_empresa_radar");
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_pagar_rateio> cash_conta_pagar_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_pagar_rateio>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_pagar_rateio>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_conta_pagar_rateio", value);
                }
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_receber_rateio>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_receber_rateio>("DalvatecModelo.cash_conta_receber_rateiocash_centro_custo", "cash_conta_receber_rateio", value);
                }
            }
        }
        
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_corrente_rateio> cash_conta_corrente_rateio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_corrente_rateio>("DalvatecModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_corrente_rateio>("DalvatecModelo.cash_conta_corrente_rateiocash_centro_custo", "cash_conta_corrente_rateio", value);
                }
            }
        }
        #endregion
    }
}
