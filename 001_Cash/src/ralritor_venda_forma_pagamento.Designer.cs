using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_venda_forma_pagamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_venda_forma_pagamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_venda_forma_pagamento novo.
        /// </summary>
        /// <param name="codi_venda_forma_pagamento">Valor inicial da propriedade codi_venda_forma_pagamento.</param>
        public static ralritor_venda_forma_pagamento Createralritor_venda_forma_pagamento(global::System.Int32 codi_venda_forma_pagamento)
        {
            ralritor_venda_forma_pagamento ralritor_venda_forma_pagamento = new ralritor_venda_forma_pagamento();
            ralritor_venda_forma_pagamento.codi_venda_forma_pagamento = codi_venda_forma_pagamento;
            return ralritor_venda_forma_pagamento;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_forma_pagamento
        {
            get
            {
                return _codi_venda_forma_pagamento;
            }
            set
            {
                if (_codi_venda_forma_pagamento != value)
                {
                    Oncodi_venda_forma_pagamentoChanging(value);
                    ReportPropertyChanging("codi_venda_forma_pagamento");
                    _codi_venda_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_forma_pagamento");
                    ReportPropertyChanged("codi_venda_forma_pagamento");
                    Oncodi_venda_forma_pagamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_forma_pagamento;
        partial void Oncodi_venda_forma_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_venda_forma_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_forma_pagamento
        {
            get
            {
                return _valo_forma_pagamento;
            }
            set
            {
                Onvalo_forma_pagamentoChanging(value);
                ReportPropertyChanging("valo_forma_pagamento");
                _valo_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_forma_pagamento");
                ReportPropertyChanged("valo_forma_pagamento");
                Onvalo_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_forma_pagamento;
        partial void Onvalo_forma_pagamentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_forma_pagamentoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda")]
        public global::Cash.ralritor_venda ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Cash.ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Cash.ralritor_venda>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda", value);
                }
            }
        }

        #endregion
    }

    public partial class ralritor_venda
    {
        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda_forma_pagamento")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Cash.ralritor_venda_forma_pagamento> ralritor_venda_forma_pagamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Cash.ralritor_venda_forma_pagamento>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda_forma_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Cash.ralritor_venda_forma_pagamento>("CashModelo.ralritor_vendaralritor_venda_forma_pagamento", "ralritor_venda_forma_pagamento", value);
                }
            }
        }

        #endregion
    }
}
