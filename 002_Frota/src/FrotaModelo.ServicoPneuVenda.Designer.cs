using System;

namespace Frota {
    #region Entidades
    
    /// <summary>
    /// No Metadoc comments were found for entity type 'FrotaModelo.frota_servico_manutencao'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_servico_manutencao")]
    public partial class frota_servico_manutencao : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_servico_manutencao object.
        /// </summary>
        /// <param name="codi_servico_manutencao">Initial value of the codi_servico_manutencao property.</param>
        public static frota_servico_manutencao Createfrota_servico_manutencao(global::System.Int16 codi_servico_manutencao) {
            frota_servico_manutencao frota_servico_manutencao = new frota_servico_manutencao();
            frota_servico_manutencao.codi_servico_manutencao = codi_servico_manutencao;
            return frota_servico_manutencao;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for property codi_servico_manutencao.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_servico_manutencao {
            get {
                return _codi_servico_manutencao;
            }
            set {
                if (_codi_servico_manutencao != value) {
                    Oncodi_servico_manutencaoChanging(value);
                    ReportPropertyChanging("codi_servico_manutencao");
                    _codi_servico_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_servico_manutencao");
                    ReportPropertyChanged("codi_servico_manutencao");
                    Oncodi_servico_manutencaoChanged();
                }
            }
        }
        private global::System.Int16 _codi_servico_manutencao;
        partial void Oncodi_servico_manutencaoChanging(global::System.Int16 value);
        partial void Oncodi_servico_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property nome_servico_manutencao.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_servico_manutencao {
            get {
                return _nome_servico_manutencao;
            }
            set {
                Onome_servico_manutencaoChanging(value);
                ReportPropertyChanging("nome_servico_manutencao");
                _nome_servico_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_servico_manutencao");
                ReportPropertyChanged("nome_servico_manutencao");
                Onome_servico_manutencaoChanged();
            }
        }
        private global::System.String _nome_servico_manutencao;
        partial void Onome_servico_manutencaoChanging(global::System.String value);
        partial void Onome_servico_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property codi_grupo_peca_servico.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grupo_peca_servico {
            get {
                return _codi_grupo_peca_servico;
            }
            set {
                Oncodi_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("codi_grupo_peca_servico");
                _codi_grupo_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_peca_servico");
                ReportPropertyChanged("codi_grupo_peca_servico");
                Oncodi_grupo_peca_servicoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_grupo_peca_servico;
        partial void Oncodi_grupo_peca_servicoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_grupo_peca_servicoChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property frota_manutencao_item.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencao_itemfrota_servico_manutencao", "frota_manutencao_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Frota.frota_manutencao_item> frota_manutencao_item {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Frota.frota_manutencao_item>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_manutencao_item");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Frota.frota_manutencao_item>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_manutencao_item", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadoc comments were found for entity type 'FrotaModelo.frota_tipo_pneu'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_tipo_pneu")]
    public partial class frota_tipo_pneu : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_tipo_pneu object.
        /// </summary>
        /// <param name="codi_tipo_pneu">Initial value of the codi_tipo_pneu property.</param>
        public static frota_tipo_pneu Createfrota_tipo_pneu(global::System.Int16 codi_tipo_pneu) {
            frota_tipo_pneu frota_tipo_pneu = new frota_tipo_pneu();
            frota_tipo_pneu.codi_tipo_pneu = codi_tipo_pneu;
            return frota_tipo_pneu;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for property codi_tipo_pneu.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_tipo_pneu {
            get {
                return _codi_tipo_pneu;
            }
            set {
                if (_codi_tipo_pneu != value) {
                    Oncodi_tipo_pneuChanging(value);
                    ReportPropertyChanging("codi_tipo_pneu");
                    _codi_tipo_pneu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_tipo_pneu");
                    ReportPropertyChanged("codi_tipo_pneu");
                    Oncodi_tipo_pneuChanged();
                }
            }
        }
        private global::System.Int16 _codi_tipo_pneu;
        partial void Oncodi_tipo_pneuChanging(global::System.Int16 value);
        partial void Oncodi_tipo_pneuChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property desc_tipo_pneu.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_tipo_pneu {
            get {
                return _desc_tipo_pneu;
            }
            set {
                Ondesc_tipo_pneuChanging(value);
                ReportPropertyChanging("desc_tipo_pneu");
                _desc_tipo_pneu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_tipo_pneu");
                ReportPropertyChanged("desc_tipo_pneu");
                Ondesc_tipo_pneuChanged();
            }
        }
        private global::System.String _desc_tipo_pneu;
        partial void Ondesc_tipo_pneuChanging(global::System.String value);
        partial void Ondesc_tipo_pneuChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property frota_pneu.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pneufrota_tipo_pneu", "frota_pneu")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Frota.frota_pneu> frota_pneu {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Frota.frota_pneu>("FrotaModelo.frota_pneufrota_tipo_pneu", "frota_pneu");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Frota.frota_pneu>("FrotaModelo.frota_pneufrota_tipo_pneu", "frota_pneu", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadoc comments were found for entity type 'FrotaModelo.frota_venda_almoxarifado'.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_venda_almoxarifado")]
    public partial class frota_venda_almoxarifado : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_venda_almoxarifado object.
        /// </summary>
        /// <param name="codi_venda_almoxarifado">Initial value of the codi_venda_almoxarifado property.</param>
        public static frota_venda_almoxarifado Createfrota_venda_almoxarifado(global::System.Int32 codi_venda_almoxarifado) {
            frota_venda_almoxarifado frota_venda_almoxarifado = new frota_venda_almoxarifado();
            frota_venda_almoxarifado.codi_venda_almoxarifado = codi_venda_almoxarifado;
            return frota_venda_almoxarifado;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for property codi_venda_almoxarifado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_almoxarifado {
            get {
                return _codi_venda_almoxarifado;
            }
            set {
                if (_codi_venda_almoxarifado != value) {
                    Oncodi_venda_almoxarifadoChanging(value);
                    ReportPropertyChanging("codi_venda_almoxarifado");
                    _codi_venda_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_almoxarifado");
                    ReportPropertyChanged("codi_venda_almoxarifado");
                    Oncodi_venda_almoxarifadoChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_almoxarifado;
        partial void Oncodi_venda_almoxarifadoChanging(global::System.Int32 value);
        partial void Oncodi_venda_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property codi_relacionamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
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
        /// No Metadoc comments were found for property nume_documento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_documento {
            get {
                return _nume_documento;
            }
            set {
                Onume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onume_documentoChanging(global::System.String value);
        partial void Onume_documentoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property data_venda_almoxarifado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_venda_almoxarifado {
            get {
                return _data_venda_almoxarifado;
            }
            set {
                Ondata_venda_almoxarifadoChanging(value);
                ReportPropertyChanging("data_venda_almoxarifado");
                _data_venda_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_venda_almoxarifado");
                ReportPropertyChanged("data_venda_almoxarifado");
                Ondata_venda_almoxarifadoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_venda_almoxarifado;
        partial void Ondata_venda_almoxarifadoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_venda_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property valo_venda_almoxarifado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_venda_almoxarifado {
            get {
                return _valo_venda_almoxarifado;
            }
            set {
                Onvalo_venda_almoxarifadoChanging(value);
                ReportPropertyChanging("valo_venda_almoxarifado");
                _valo_venda_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_venda_almoxarifado");
                ReportPropertyChanged("valo_venda_almoxarifado");
                Onvalo_venda_almoxarifadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_venda_almoxarifado;
        partial void Onvalo_venda_almoxarifadoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_venda_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property obse_venda_almoxarifado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_venda_almoxarifado {
            get {
                return _obse_venda_almoxarifado;
            }
            set {
                Onobse_venda_almoxarifadoChanging(value);
                ReportPropertyChanging("obse_venda_almoxarifado");
                _obse_venda_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_venda_almoxarifado");
                ReportPropertyChanged("obse_venda_almoxarifado");
                Onobse_venda_almoxarifadoChanged();
            }
        }
        private global::System.String _obse_venda_almoxarifado;
        partial void Onobse_venda_almoxarifadoChanging(global::System.String value);
        partial void Onobse_venda_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property nome_entregue_por.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_entregue_por {
            get {
                return _nome_entregue_por;
            }
            set {
                Onnome_entregue_porChanging(value);
                ReportPropertyChanging("nome_entregue_por");
                _nome_entregue_por = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_entregue_por");
                ReportPropertyChanged("nome_entregue_por");
                Onnome_entregue_porChanged();
            }
        }
        private global::System.String _nome_entregue_por;
        partial void Onnome_entregue_porChanging(global::System.String value);
        partial void Onnome_entregue_porChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property nome_recebido_por.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_recebido_por {
            get {
                return _nome_recebido_por;
            }
            set {
                Onnome_recebido_porChanging(value);
                ReportPropertyChanging("nome_recebido_por");
                _nome_recebido_por = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_recebido_por");
                ReportPropertyChanged("nome_recebido_por");
                Onnome_recebido_porChanged();
            }
        }
        private global::System.String _nome_recebido_por;
        partial void Onnome_recebido_porChanging(global::System.String value);
        partial void Onnome_recebido_porChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property codi_almoxarifado.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_almoxarifado {
            get {
                return _codi_almoxarifado;
            }
            set {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_almoxarifadoChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property geral_relacionamento.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento")]
        public global::Frota.geral_relacionamento geral_relacionamento {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Frota.geral_relacionamento>("FrotaModelo.frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Frota.geral_relacionamento>("FrotaModelo.frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property geral_relacionamento.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Frota.geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Frota.geral_relacionamento>("FrotaModelo.frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Frota.geral_relacionamento>("FrotaModelo.frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc comments were found for property frota_venda_almoxarifado_item.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Frota.frota_venda_almoxarifado_item> frota_venda_almoxarifado_item {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Frota.frota_venda_almoxarifado_item>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado_item");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Frota.frota_venda_almoxarifado_item>("FrotaModelo.frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado_item", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
