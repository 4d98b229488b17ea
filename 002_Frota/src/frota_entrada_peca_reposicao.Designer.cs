namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadoc XML available for the model element of type unknown.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_entrada_peca_reposicao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_entrada_peca_reposicao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_entrada_peca_reposicao object.
        /// </summary>
        /// <param name="codi_entrada_peca_reposicao">Initial value of the codi_entrada_peca_reposicao property.</param>
        /// <param name="codi_pedido_compra">Initial value of the codi_pedido_compra property.</param>
        /// <param name="codi_nf_entrada">Initial value of the codi_nf_entrada property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        /// <param name="valo_total_icms">Initial value of the valo_total_icms property.</param>
        public static frota_entrada_peca_reposicao Createfrota_entrada_peca_reposicao(int codi_entrada_peca_reposicao, int codi_pedido_compra, int codi_nf_entrada, decimal valo_total_desconto, decimal valo_total_icms)
        {
            frota_entrada_peca_reposicao frota_entrada_peca_reposicao = new frota_entrada_peca_reposicao();
            frota_entrada_peca_reposicao.codi_entrada_peca_reposicao = codi_entrada_peca_reposicao;
            frota_entrada_peca_reposicao.codi_pedido_compra = codi_pedido_compra;
            frota_entrada_peca_reposicao.codi_nf_entrada = codi_nf_entrada;
            frota_entrada_peca_reposicao.valo_total_desconto = valo_total_desconto;
            frota_entrada_peca_reposicao.valo_total_icms = valo_total_icms;
            return frota_entrada_peca_reposicao;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                if (_codi_entrada_peca_reposicao != value)
                {
                    Oncodi_entrada_peca_reposicaoChanging(value);
                    ReportPropertyChanging("codi_entrada_peca_reposicao");
                    _codi_entrada_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                    ReportPropertyChanged("codi_entrada_peca_reposicao");
                    Oncodi_entrada_peca_reposicaoChanged();
                }
            }
        }
        private int _codi_entrada_peca_reposicao;
        partial void Oncodi_entrada_peca_reposicaoChanging(int value);
        partial void Oncodi_entrada_peca_reposicaoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                Ondata_entradaChanging(value);
                ReportPropertyChanging("data_entrada");
                _data_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
                Ondata_entradaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_entrada;
        partial void Ondata_entradaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_entradaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private string _nume_documento;
        partial void Onnume_documentoChanging(string value);
        partial void Onnume_documentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<short> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<short> value);
        partial void Oncodi_relacionamentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_entrada
        {
            get
            {
                return _obse_entrada;
            }
            set
            {
                Onobse_entradaChanging(value);
                ReportPropertyChanging("obse_entrada");
                _obse_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_entrada");
                ReportPropertyChanged("obse_entrada");
                Onobse_entradaChanged();
            }
        }
        private string _obse_entrada;
        partial void Onobse_entradaChanging(string value);
        partial void Onobse_entradaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                Onvalo_total_produtoChanging(value);
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
                Onvalo_total_produtoChanged();
            }
        }
        private Nullable<decimal> _valo_total_produto;
        partial void Onvalo_total_produtoChanging(Nullable<decimal> value);
        partial void Onvalo_total_produtoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                Onvalo_total_freteChanging(value);
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
                Onvalo_total_freteChanged();
            }
        }
        private Nullable<decimal> _valo_total_frete;
        partial void Onvalo_total_freteChanging(Nullable<decimal> value);
        partial void Onvalo_total_freteChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private Nullable<decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<decimal> value);
        partial void Onvalo_liquidoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                Oncodi_pedido_compraChanging(value);
                ReportPropertyChanging("codi_pedido_compra");
                _codi_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
                Oncodi_pedido_compraChanged();
            }
        }
        private int _codi_pedido_compra;
        partial void Oncodi_pedido_compraChanging(int value);
        partial void Oncodi_pedido_compraChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nf_entrada
        {
            get
            {
                return _codi_nf_entrada;
            }
            set
            {
                Oncodi_nf_entradaChanging(value);
                ReportPropertyChanging("codi_nf_entrada");
                _codi_nf_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nf_entrada");
                ReportPropertyChanged("codi_nf_entrada");
                Oncodi_nf_entradaChanged();
            }
        }
        private int _codi_nf_entrada;
        partial void Oncodi_nf_entradaChanging(int value);
        partial void Oncodi_nf_entradaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_entrada_peca
        {
            get
            {
                return _situ_entrada_peca;
            }
            set
            {
                Onsitu_entrada_pecaChanging(value);
                ReportPropertyChanging("situ_entrada_peca");
                _situ_entrada_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_entrada_peca");
                ReportPropertyChanged("situ_entrada_peca");
                Onsitu_entrada_pecaChanged();
            }
        }
        private string _situ_entrada_peca;
        partial void Onsitu_entrada_pecaChanging(string value);
        partial void Onsitu_entrada_pecaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private Nullable<short> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<short> value);
        partial void Oncodi_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                Onvalo_total_descontoChanging(value);
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
                Onvalo_total_descontoChanged();
            }
        }
        private decimal _valo_total_desconto;
        partial void Onvalo_total_descontoChanging(decimal value);
        partial void Onvalo_total_descontoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                Onhist_lancamentoChanging(value);
                ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
                Onhist_lancamentoChanged();
            }
        }
        private string _hist_lancamento;
        partial void Onhist_lancamentoChanging(string value);
        partial void Onhist_lancamentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                Onvalo_total_icmsChanging(value);
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_icms");
                ReportPropertyChanged("valo_total_icms");
                Onvalo_total_icmsChanged();
            }
        }
        private decimal _valo_total_icms;
        partial void Onvalo_total_icmsChanging(decimal value);
        partial void Onvalo_total_icmsChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc XML available for the model element of type unknown.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao_item")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityCollection<frota_entrada_peca_reposicao_item> frota_entrada_peca_reposicao_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_entrada_peca_reposicao_item>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_entrada_peca_reposicao_item>("FrotaModelo.frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao_item", value);
                }
            }
        }

        #endregion
    }
}
