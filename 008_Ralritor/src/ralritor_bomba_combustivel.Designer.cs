namespace Ralritor
{
    #region Entities
    
    /// <summary>
    /// There are no comments for ralritor_bomba_combustivel in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_bomba_combustivel")]
    public class ralritor_bomba_combustivel : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_bomba_combustivel object.
        /// </summary>
        /// <param name="codi_bomba_combustivel">Initial value of the codi_bomba_combustivel property.</param>
        public static ralritor_bomba_combustivel Createsupra_bomba_combustivel(global::System.Int16 codi_bomba_combustivel)
        {
            ralritor_bomba_combustivel ralritor_bomba_combustivel = new ralritor_bomba_combustivel();
            ralritor_bomba_combustivel.codi_bomba_combustivel = codi_bomba_combustivel;
            return ralritor_bomba_combustivel;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property codi_bomba_combustivel in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                if (_codi_bomba_combustivel != value)
                {
                    ReportPropertyChanging("codi_bomba_combustivel");
                    _codi_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                    ReportPropertyChanged("codi_bomba_combustivel");
                }
            }
        }
        private global::System.Int16 _codi_bomba_combustivel;
        
        /// <summary>
        /// There are no comments for Property nome_fabricante in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_fabricante
        {
            get
            {
                return _nome_fabricante;
            }
            set
            {
                ReportPropertyChanging("nome_fabricante");
                _nome_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_fabricante");
                ReportPropertyChanged("nome_fabricante");
            }
        }
        private global::System.String _nome_fabricante;
        
        /// <summary>
        /// There are no comments for Property mode_bomba_combustivel in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String mode_bomba_combustivel
        {
            get
            {
                return _mode_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("mode_bomba_combustivel");
                _mode_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_bomba_combustivel");
                ReportPropertyChanged("mode_bomba_combustivel");
            }
        }
        private global::System.String _mode_bomba_combustivel;
        
        /// <summary>
        /// There are no comments for Property nume_tanque_combustivel in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.SByte> nume_tanque_combustivel
        {
            get
            {
                return _nume_tanque_combustivel;
            }
            set
            {
                ReportPropertyChanging("nume_tanque_combustivel");
                _nume_tanque_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_tanque_combustivel");
                ReportPropertyChanged("nume_tanque_combustivel");
            }
        }
        private global::System.Nullable<global::System.SByte> _nume_tanque_combustivel;
        
        /// <summary>
        /// There are no comments for Property nume_lacre_bico in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_lacre_bico
        {
            get
            {
                return _nume_lacre_bico;
            }
            set
            {
                ReportPropertyChanging("nume_lacre_bico");
                _nume_lacre_bico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_lacre_bico");
                ReportPropertyChanged("nume_lacre_bico");
            }
        }
        private global::System.String _nume_lacre_bico;
        
        /// <summary>
        /// There are no comments for Property data_lacre in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_lacre
        {
            get
            {
                return _data_lacre;
            }
            set
            {
                ReportPropertyChanging("data_lacre");
                _data_lacre = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_lacre");
                ReportPropertyChanged("data_lacre");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_lacre;
        
        /// <summary>
        /// There are no comments for Property nume_serie_bico in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_serie_bico
        {
            get
            {
                return _nume_serie_bico;
            }
            set
            {
                ReportPropertyChanging("nume_serie_bico");
                _nume_serie_bico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_serie_bico");
                ReportPropertyChanged("nume_serie_bico");
            }
        }
        private global::System.String _nume_serie_bico;
        
        /// <summary>
        /// There are no comments for Property codi_bico_horus in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String codi_bico_horus
        {
            get
            {
                return _codi_bico_horus;
            }
            set
            {
                ReportPropertyChanging("codi_bico_horus");
                _codi_bico_horus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "codi_bico_horus");
                ReportPropertyChanged("codi_bico_horus");
            }
        }
        private global::System.String _codi_bico_horus;
        
        /// <summary>
        /// There are no comments for Property codi_produto in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        
        /// <summary>
        /// There are no comments for Property prec_unitario in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
            }
        }
        private global::System.Nullable<global::System.Decimal> _prec_unitario;
        
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        
        /// <summary>
        /// There are no comments for Property tipo_medicao in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String tipo_medicao
        {
            get
            {
                return _tipo_medicao;
            }
            set
            {
                ReportPropertyChanging("tipo_medicao");
                _tipo_medicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_medicao");
                ReportPropertyChanged("tipo_medicao");
            }
        }
        private global::System.String _tipo_medicao;
        
        /// <summary>
        /// There are no comments for Property nume_bomba in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.SByte> nume_bomba
        {
            get
            {
                return _nume_bomba;
            }
            set
            {
                ReportPropertyChanging("nume_bomba");
                _nume_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_bomba");
                ReportPropertyChanged("nume_bomba");
            }
        }
        private global::System.Nullable<global::System.SByte> _nume_bomba;
        
        /// <summary>
        /// There are no comments for Property nume_bico in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.SByte> nume_bico
        {
            get
            {
                return _nume_bico;
            }
            set
            {
                ReportPropertyChanging("nume_bico");
                _nume_bico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_bico");
                ReportPropertyChanged("nume_bico");
            }
        }
        private global::System.Nullable<global::System.SByte> _nume_bico;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_produtosupra_bomba_combustivel", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_bomba_combustivel", "ralritor_produto").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_bomba_combustivel", "ralritor_produto").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_bomba_combustivel", "ralritor_produto");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_produtosupra_bomba_combustivel", "ralritor_produto", value);
                }
            }
        }

        #endregion

    }
    #endregion
    
}
