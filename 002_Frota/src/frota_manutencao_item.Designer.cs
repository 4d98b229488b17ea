using System;

namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_manutencao_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class frota_manutencao_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_manutencao_item object.
        /// </summary>
        /// <param name="codi_manutencao_item">Initial value of the codi_manutencao_item property.</param>
        public static frota_manutencao_item Createfrota_manutencao_item(global::System.Int32 codi_manutencao_item)
        {
            return new frota_manutencao_item
            {
                codi_manutencao_item = codi_manutencao_item
            };
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_manutencao_item
        {
            get
            {
                return _codi_manutencao_item;
            }
            set
            {
                if (_codi_manutencao_item != value)
                {
                    OncodimanutencaoitemChanging(value);
                    ReportPropertyChanging("codi_manutencao_item");
                    _codi_manutencao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_manutencao_item");
                    ReportPropertyChanged("codi_manutencao_item");
                    OncodimanutencaoitemChanged();
                }
            }
        }
        private global::System.Int32 _codi_manutencao_item;
        partial void OncodimanutencaoitemChanging(global::System.Int32 value);
        partial void OncodimanutencaoitemChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_manutencao
        {
            get
            {
                return _codi_manutencao;
            }
            set
            {
                Oncodi_manutencaoChanging(value);
                ReportPropertyChanging("codi_manutencao");
                _codi_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_manutencao");
                ReportPropertyChanged("codi_manutencao");
                Oncodi_manutencaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_manutencao;
        partial void Oncodi_manutencaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_peca_reposicaoChanged();

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_servico_manutencao
        {
            get
            {
                return _codi_servico_manutencao;
            }
            set
            {
                Oncodi_servico_manutencaoChanging(value);
                ReportPropertyChanging("codi_servico_manutencao");
                _codi_servico_manutencao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_servico_manutencao");
                ReportPropertyChanged("codi_servico_manutencao");
                Oncodi_servico_manutencaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_servico_manutencao;
        partial void Oncodi_servico_manutencaoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_servico_manutencaoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_peca_servico
        {
            get
            {
                return _qtde_peca_servico;
            }
            set
            {
                Onqtde_peca_servicoChanging(value);
                ReportPropertyChanging("qtde_peca_servico");
                _qtde_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_peca_servico");
                ReportPropertyChanged("qtde_peca_servico");
                Onqtde_peca_servicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_peca_servico;
        partial void Onqtde_peca_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_peca_servicoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_manutencao_item
        {
            get
            {
                return _valo_total_manutencao_item;
            }
            set
            {
                Onvalo_total_manutencao_itemChanging(value);
                ReportPropertyChanging("valo_total_manutencao_item");
                _valo_total_manutencao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_manutencao_item");
                ReportPropertyChanged("valo_total_manutencao_item");
                Onvalo_total_manutencao_itemChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_manutencao_item;
        partial void Onvalo_total_manutencao_itemChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_total_manutencao_itemChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_grupo_peca_servico
        {
            get
            {
                return _tipo_grupo_peca_servico;
            }
            set
            {
                Ontipo_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("tipo_grupo_peca_servico");
                _tipo_grupo_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_grupo_peca_servico");
                ReportPropertyChanged("tipo_grupo_peca_servico");
                Ontipo_grupo_peca_servicoChanged();
            }
        }
        private global::System.String _tipo_grupo_peca_servico;
        partial void Ontipo_grupo_peca_servicoChanging(global::System.String value);
        partial void Ontipo_grupo_peca_servicoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_peca_servico
        {
            get
            {
                return _nome_peca_servico;
            }
            set
            {
                Onnome_peca_servicoChanging(value);
                ReportPropertyChanging("nome_peca_servico");
                _nome_peca_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_peca_servico");
                ReportPropertyChanged("nome_peca_servico");
                Onnome_peca_servicoChanged();
            }
        }
        private global::System.String _nome_peca_servico;
        partial void Onnome_peca_servicoChanging(global::System.String value);
        partial void Onnome_peca_servicoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_entrada_peca_reposicao_item
        {
            get
            {
                return _codi_entrada_peca_reposicao_item;
            }
            set
            {
                Oncodi_entrada_peca_reposicao_itemChanging(value);
                ReportPropertyChanging("codi_entrada_peca_reposicao_item");
                _codi_entrada_peca_reposicao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao_item");
                ReportPropertyChanged("codi_entrada_peca_reposicao_item");
                Oncodi_entrada_peca_reposicao_itemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_entrada_peca_reposicao_item;
        partial void Oncodi_entrada_peca_reposicao_itemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_entrada_peca_reposicao_itemChanged();
        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaofrota_manutencao_item", "frota_manutencao")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_manutencao frota_manutencao
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_manutencao>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_manutencao>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_manutencao> frota_manutencaoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_manutencao>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_manutencao>("FrotaModelo.frota_manutencaofrota_manutencao_item", "frota_manutencao", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public frota_servico_manutencao frota_servico_manutencao
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_servico_manutencao>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_servico_manutencao>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_servico_manutencao> frota_servico_manutencaoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_servico_manutencao>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_servico_manutencao>("FrotaModelo.frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public frota_peca_reposicao frota_peca_reposicao
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao", value);
                }
            }
        }
        #endregion

    }
    
    #endregion
}
