namespace Frota
{
    #region Entities
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_saida_defensivo_fertilizante")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_saida_defensivo_fertilizante : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_saida_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_saida_defensivo_fertilizante">Initial value of the codi_saida_defensivo_fertilizante property.</param>
        public static frota_saida_defensivo_fertilizante Createfrota_saida_defensivo_fertilizante(global::System.Int32 codi_saida_defensivo_fertilizante)
        {
            frota_saida_defensivo_fertilizante frota_saida_defensivo_fertilizante = new frota_saida_defensivo_fertilizante();
            frota_saida_defensivo_fertilizante.codi_saida_defensivo_fertilizante = codi_saida_defensivo_fertilizante;
            return frota_saida_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_saida_defensivo_fertilizante
        {
            get
            {
                return _codi_saida_defensivo_fertilizante;
            }
            set
            {
                if (_codi_saida_defensivo_fertilizante != value)
                {
                    Oncodi_saida_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_saida_defensivo_fertilizante");
                    _codi_saida_defensivo_fertilizante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante");
                    ReportPropertyChanged("codi_saida_defensivo_fertilizante");
                    Oncodi_saida_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int32 _codi_saida_defensivo_fertilizante;
        partial void Oncodi_saida_defensivo_fertilizanteChanging(global::System.Int32 value);
        partial void Oncodi_saida_defensivo_fertilizanteChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_destinacao_saida
        {
            get
            {
                return _codi_destinacao_saida;
            }
            set
            {
                Oncodi_destinacao_saidaChanging(value);
                ReportPropertyChanging("codi_destinacao_saida");
                _codi_destinacao_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_destinacao_saida");
                ReportPropertyChanged("codi_destinacao_saida");
                Oncodi_destinacao_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_destinacao_saida;
        partial void Oncodi_destinacao_saidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_destinacao_saidaChanged();
        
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
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel_entrega;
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
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel_recebimento;
        partial void Oncodi_usuario_responsavel_recebimentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavel_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_saida
        {
            get
            {
                return _data_saida;
            }
            set
            {
                Ondata_saidaChanging(value);
                ReportPropertyChanging("data_saida");
                _data_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_saida");
                ReportPropertyChanged("data_saida");
                Ondata_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_saida;
        partial void Ondata_saidaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_saidaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_saida
        {
            get
            {
                return _valo_saida;
            }
            set
            {
                Onvalo_saidaChanging(value);
                ReportPropertyChanging("valo_saida");
                _valo_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saida");
                ReportPropertyChanged("valo_saida");
                Onvalo_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_saida;
        partial void Onvalo_saidaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_saidaChanged();
        
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_saida
        {
            get
            {
                return _obse_saida;
            }
            set
            {
                Onobse_saidaChanging(value);
                ReportPropertyChanging("obse_saida");
                _obse_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_saida");
                ReportPropertyChanged("obse_saida");
                Onobse_saidaChanged();
            }
        }
        private global::System.String _obse_saida;
        partial void Onobse_saidaChanging(global::System.String value);
        partial void Onobse_saidaChanged();

        #endregion

    	#region Navigation Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante_item")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_saida_defensivo_fertilizante_item> frota_saida_defensivo_fertilizante_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_saida_defensivo_fertilizante_item>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_saida_defensivo_fertilizante_item>("FrotaModelo.frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante_item", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public frota_destinacao_outra_saida frota_destinacao_outra_saida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("FrotaModelo.frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("FrotaModelo.frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<frota_destinacao_outra_saida> frota_destinacao_outra_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_destinacao_outra_saida>("FrotaModelo.frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_destinacao_outra_saida>("FrotaModelo.frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida", value);
                }
            }
        }
        #endregion

    }

    #endregion

    
}
