using System;

namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_manutencao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class frota_manutencao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_manutencao object.
        /// </summary>
        /// <param name="codi_manutencao">Initial value of the codi_manutencao property.</param>
        public static frota_manutencao Createfrota_manutencao(global::System.Int32 codi_manutencao)
        {
            return new frota_manutencao
            {
                codi_manutencao = codi_manutencao
            };
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_manutencao
        {
            get
            {
                return _codi_manutencao;
            }
            set
            {
                if (_codi_manutencao != value)
                {
                    OncodimanutencaoChanging(value);
                    ReportPropertyChanging("codi_manutencao");
                    _codi_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_manutencao");
                    ReportPropertyChanged("codi_manutencao");
                    OncodimanutencaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_manutencao;
        partial void OncodimanutencaoChanging(global::System.Int32 value);
        partial void OncodimanutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_fornecedor
        {
            get
            {
                return _codi_fornecedor;
            }
            set
            {
                Oncodi_fornecedorChanging(value);
                ReportPropertyChanging("codi_fornecedor");
                _codi_fornecedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_fornecedor");
                ReportPropertyChanged("codi_fornecedor");
                Oncodi_fornecedorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_fornecedor;
        partial void Oncodi_fornecedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_fornecedorChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_motorista
        {
            get
            {
                return _codi_motorista;
            }
            set
            {
                Oncodi_motoristaChanging(value);
                ReportPropertyChanging("codi_motorista");
                _codi_motorista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_motorista");
                ReportPropertyChanged("codi_motorista");
                Oncodi_motoristaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_motorista;
        partial void Oncodi_motoristaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_motoristaChanged();
        
        /// <summary>
        /// No Metadoc available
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
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_manutencao
        {
            get
            {
                return _data_manutencao;
            }
            set
            {
                Ondata_manutencaoChanging(value);
                ReportPropertyChanging("data_manutencao");
                _data_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_manutencao");
                ReportPropertyChanged("data_manutencao");
                Ondata_manutencaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_manutencao;
        partial void Ondata_manutencaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_manutencao
        {
            get
            {
                return _valo_manutencao;
            }
            set
            {
                Onvalo_manutencaoChanging(value);
                ReportPropertyChanging("valo_manutencao");
                _valo_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_manutencao");
                ReportPropertyChanged("valo_manutencao");
                Onvalo_manutencaoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_manutencao;
        partial void Onvalo_manutencaoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_interno_externo
        {
            get
            {
                return _tipo_interno_externo;
            }
            set
            {
                Ontipo_interno_externoChanging(value);
                ReportPropertyChanging("tipo_interno_externo");
                _tipo_interno_externo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_interno_externo");
                ReportPropertyChanged("tipo_interno_externo");
                Ontipo_interno_externoChanged();
            }
        }
        private global::System.String _tipo_interno_externo;
        partial void Ontipo_interno_externoChanging(global::System.String value);
        partial void Ontipo_interno_externoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_manutencao
        {
            get
            {
                return _obse_manutencao;
            }
            set
            {
                Onobse_manutencaoChanging(value);
                ReportPropertyChanging("obse_manutencao");
                _obse_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_manutencao");
                ReportPropertyChanged("obse_manutencao");
                Onobse_manutencaoChanged();
            }
        }
        private global::System.String _obse_manutencao;
        partial void Onobse_manutencaoChanging(global::System.String value);
        partial void Onobse_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                Onhora_km_atualChanging(value);
                ReportPropertyChanging("hora_km_atual");
                _hora_km_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
                Onhora_km_atualChanged();
            }
        }
        private Nullable<global::System.Decimal> _hora_km_atual;
        partial void Onhora_km_atualChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onhora_km_atualChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel_entrega
        {
            get
            {
                return _codi_usuario_responsavel_entrega;
            }
            set
            {
                Oncodi_usuario_responsavel_entregaChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_entrega");
                _codi_usuario_responsavel_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel_entrega");
                ReportPropertyChanged("codi_usuario_responsavel_entrega");
                Oncodi_usuario_responsavel_entregaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel_entrega;
        partial void Oncodi_usuario_responsavel_entregaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavel_entregaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel_recebimento
        {
            get
            {
                return _codi_usuario_responsavel_recebimento;
            }
            set
            {
                Oncodi_usuario_responsavel_recebimentoChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_recebimento");
                _codi_usuario_responsavel_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel_recebimento");
                ReportPropertyChanged("codi_usuario_responsavel_recebimento");
                Oncodi_usuario_responsavel_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel_recebimento;
        partial void Oncodi_usuario_responsavel_recebimentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavel_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_almoxarifado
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
        private Nullable<global::System.Int16> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                Oncodi_entrada_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_entrada_peca_reposicao");
                _codi_entrada_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                ReportPropertyChanged("codi_entrada_peca_reposicao");
                Oncodi_entrada_peca_reposicaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_entrada_peca_reposicao;
        partial void Oncodi_entrada_peca_reposicaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_entrada_peca_reposicaoChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaofrota_manutencao_item", "frota_manutencao_item")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_manutencao_item> frota_manutencao_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_manutencao_item>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_manutencao_item>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao_item", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaogeral_relacionamento", "geral_relacionamento")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_manutencaogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_manutencaogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.frota_manutencaogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.frota_manutencaogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaogeral_motorista_operador", "geral_motorista_operador")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_motorista_operador geral_motorista_operador
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_manutencaogeral_motorista_operador", "geral_motorista_operador").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_manutencaogeral_motorista_operador", "geral_motorista_operador").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_motorista_operador> geral_motorista_operadorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_manutencaogeral_motorista_operador", "geral_motorista_operador");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_motorista_operador>("FrotaModelo.frota_manutencaogeral_motorista_operador", "geral_motorista_operador", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_usuario_almoxarifado frota_usuario_almoxarifado_entregue
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_usuario_almoxarifado> frota_usuario_almoxarifado_entregueReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_usuario_almoxarifado frota_usuario_almoxarifado_recebido
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_usuario_almoxarifado> frota_usuario_almoxarifado_recebidoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_usuario_almoxarifado>("FrotaModelo.frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
}
