#pragma warning disable 1591

using System;

namespace Frota
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_entrada_defensivo_fertilizante")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_entrada_defensivo_fertilizante : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public static frota_entrada_defensivo_fertilizante Createfrota_entrada_defensivo_fertilizante(global::System.Int32 codi_entrada_defensivo_fertilizante, global::System.Int32 codi_pedido_compra, global::System.Int32 codi_nf_entrada, global::System.Decimal valo_total_desconto, global::System.Decimal valo_total_icms)
        {
            frota_entrada_defensivo_fertilizante frota_entrada_defensivo_fertilizante = new frota_entrada_defensivo_fertilizante();
            frota_entrada_defensivo_fertilizante.codi_entrada_defensivo_fertilizante = codi_entrada_defensivo_fertilizante;
            frota_entrada_defensivo_fertilizante.codi_pedido_compra = codi_pedido_compra;
            frota_entrada_defensivo_fertilizante.codi_nf_entrada = codi_nf_entrada;
            frota_entrada_defensivo_fertilizante.valo_total_desconto = valo_total_desconto;
            frota_entrada_defensivo_fertilizante.valo_total_icms = valo_total_icms;
            return frota_entrada_defensivo_fertilizante;
        }
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_entrada_defensivo_fertilizante
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante;
            }
            set
            {
                if (_codi_entrada_defensivo_fertilizante != value)
                {
                    Oncodi_entrada_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_entrada_defensivo_fertilizante");
                    _codi_entrada_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante");
                    ReportPropertyChanged("codi_entrada_defensivo_fertilizante");
                    Oncodi_entrada_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int32 _codi_entrada_defensivo_fertilizante;
        partial void Oncodi_entrada_defensivo_fertilizanteChanging(global::System.Int32 value);
        partial void Oncodi_entrada_defensivo_fertilizanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_documento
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
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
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
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_entrada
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
        private global::System.String _obse_entrada;
        partial void Onobse_entradaChanging(global::System.String value);
        partial void Onobse_entradaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_produto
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
        private Nullable<global::System.Decimal> _valo_total_produto;
        partial void Onvalo_total_produtoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_frete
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
        private Nullable<global::System.Decimal> _valo_total_frete;
        partial void Onvalo_total_freteChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_freteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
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
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra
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
        private global::System.Int32 _codi_pedido_compra;
        partial void Oncodi_pedido_compraChanging(global::System.Int32 value);
        partial void Oncodi_pedido_compraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nf_entrada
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
        private global::System.Int32 _codi_nf_entrada;
        partial void Oncodi_nf_entradaChanging(global::System.Int32 value);
        partial void Oncodi_nf_entradaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_entrada
        {
            get
            {
                return _situ_entrada;
            }
            set
            {
                Onsitu_entradaChanging(value);
                ReportPropertyChanging("situ_entrada");
                _situ_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_entrada");
                ReportPropertyChanged("situ_entrada");
                Onsitu_entradaChanged();
            }
        }
        private global::System.String _situ_entrada;
        partial void Onsitu_entradaChanging(global::System.String value);
        partial void Onsitu_entradaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_desconto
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
        private global::System.Decimal _valo_total_desconto;
        partial void Onvalo_total_descontoChanging(global::System.Decimal value);
        partial void Onvalo_total_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_lancamento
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
        private global::System.String _hist_lancamento;
        partial void Onhist_lancamentoChanging(global::System.String value);
        partial void Onhist_lancamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_icms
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
        private global::System.Decimal _valo_total_icms;
        partial void Onvalo_total_icmsChanging(global::System.Decimal value);
        partial void Onvalo_total_icmsChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante_item")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_entrada_defensivo_fertilizante_item> frota_entrada_defensivo_fertilizante_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_entrada_defensivo_fertilizante_item>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_entrada_defensivo_fertilizante_item>("FrotaModelo.frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    }
}
