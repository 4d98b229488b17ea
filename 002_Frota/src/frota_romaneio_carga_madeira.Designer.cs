using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_romaneio_carga_madeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_romaneio_carga_madeira : EntityObject
    {
        /// <summary>
        /// Create a new frota_romaneio_carga_madeira object.
        /// </summary>
        /// <param name="codi_romaneio_carga_madeira">Initial value of the codi_romaneio_carga_madeira property.</param>
        public static frota_romaneio_carga_madeira Createfrota_romaneio_carga_madeira(global::System.Int32 codi_romaneio_carga_madeira)
        {
            frota_romaneio_carga_madeira frota_romaneio_carga_madeira = new frota_romaneio_carga_madeira();
            frota_romaneio_carga_madeira.codi_romaneio_carga_madeira = codi_romaneio_carga_madeira;
            return frota_romaneio_carga_madeira;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                if (_codi_romaneio_carga_madeira != value)
                {
                    ReportPropertyChanging("codi_romaneio_carga_madeira");
                    _codi_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                    ReportPropertyChanged("codi_romaneio_carga_madeira");
                }
            }
        }
        private global::System.Int32 _codi_romaneio_carga_madeira;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_pedido_venda_madeira
        {
            get
            {
                return _codi_pedido_venda_madeira;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_venda_madeira");
                _codi_pedido_venda_madeira = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira");
                ReportPropertyChanged("codi_pedido_venda_madeira");
            }
        }
        private Nullable<global::System.Int32> _codi_pedido_venda_madeira;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_romaneio_carga_madeira
        {
            get
            {
                return _nume_romaneio_carga_madeira;
            }
            set
            {
                ReportPropertyChanging("nume_romaneio_carga_madeira");
                _nume_romaneio_carga_madeira = StructuralObject.SetValidValue(value, true, "nume_romaneio_carga_madeira");
                ReportPropertyChanged("nume_romaneio_carga_madeira");
            }
        }
        private global::System.String _nume_romaneio_carga_madeira;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_romaneio_carga_madeira
        {
            get
            {
                return _data_romaneio_carga_madeira;
            }
            set
            {
                ReportPropertyChanging("data_romaneio_carga_madeira");
                _data_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "data_romaneio_carga_madeira");
                ReportPropertyChanged("data_romaneio_carga_madeira");
            }
        }
        private Nullable<global::System.DateTime> _data_romaneio_carga_madeira;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_total
        {
            get
            {
                return _metr_cubico_total;
            }
            set
            {
                ReportPropertyChanging("metr_cubico_total");
                _metr_cubico_total = StructuralObject.SetValidValue(value, "metr_cubico_total");
                ReportPropertyChanged("metr_cubico_total");
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_total;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_linear_total
        {
            get
            {
                return _metr_linear_total;
            }
            set
            {
                ReportPropertyChanging("metr_linear_total");
                _metr_linear_total = StructuralObject.SetValidValue(value, "metr_linear_total");
                ReportPropertyChanged("metr_linear_total");
            }
        }
        private Nullable<global::System.Decimal> _metr_linear_total;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_pecas_total
        {
            get
            {
                return _qtde_pecas_total;
            }
            set
            {
                ReportPropertyChanging("qtde_pecas_total");
                _qtde_pecas_total = StructuralObject.SetValidValue(value, "qtde_pecas_total");
                ReportPropertyChanged("qtde_pecas_total");
            }
        }
        private Nullable<global::System.Decimal> _qtde_pecas_total;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_carga
        {
            get
            {
                return _peso_carga;
            }
            set
            {
                ReportPropertyChanging("peso_carga");
                _peso_carga = StructuralObject.SetValidValue(value, "peso_carga");
                ReportPropertyChanged("peso_carga");
            }
        }
        private Nullable<global::System.Decimal> _peso_carga;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_romaneio_carga_madeira
        {
            get
            {
                return _obse_romaneio_carga_madeira;
            }
            set
            {
                ReportPropertyChanging("obse_romaneio_carga_madeira");
                _obse_romaneio_carga_madeira = StructuralObject.SetValidValue(value, true, "obse_romaneio_carga_madeira");
                ReportPropertyChanged("obse_romaneio_carga_madeira");
            }
        }
        private global::System.String _obse_romaneio_carga_madeira;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
            }
        }
        private Nullable<global::System.Int32> _nume_nota_fiscal;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }
        private global::System.String _plac_veiculo;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta
        {
            get
            {
                return _plac_carreta;
            }
            set
            {
                ReportPropertyChanging("plac_carreta");
                _plac_carreta = StructuralObject.SetValidValue(value, true, "plac_carreta");
                ReportPropertyChanged("plac_carreta");
            }
        }
        private global::System.String _plac_carreta;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        
        #region Navigation Properties
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira")]
        public frota_pedido_venda_madeira frota_pedido_venda_madeira
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_pedido_venda_madeira> frota_pedido_venda_madeiraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_venda_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_pedido_venda_madeira>("FrotaModelo.frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira", value);
                }
            }
        }
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira_item")]
        public EntityCollection<frota_romaneio_carga_madeira_item> frota_romaneio_carga_madeira_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_romaneio_carga_madeira_item>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_romaneio_carga_madeira_item>("FrotaModelo.frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira_item", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_romaneio_carga_madeirageral_transportador", "geral_transportador")]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_romaneio_carga_madeirageral_transportador", "geral_transportador").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_romaneio_carga_madeirageral_transportador", "geral_transportador").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("FrotaModelo.frota_romaneio_carga_madeirageral_transportador", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("FrotaModelo.frota_romaneio_carga_madeirageral_transportador", "geral_transportador", value);
                }
            }
        }
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento")]
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento", value);
                }
            }
        }

        #endregion

    }
}
