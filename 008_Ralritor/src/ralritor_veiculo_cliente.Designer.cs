namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_veiculo_cliente")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class ralritor_veiculo_cliente : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_veiculo_cliente object.
        /// </summary>
        /// <param name="codi_veiculo_cliente">Initial value of codi_veiculo_cliente.</param>
        /// <param name="tipo_motor_veiculo">Initial value of tipo_motor_veiculo.</param>
        /// <param name="afab_veiculo">Initial value of afab_veiculo.</param>
        /// <param name="amod_veiculo">Initial value of amod_veiculo.</param>
        /// <param name="veic_km_cadastro">Initial value of veic_km_cadastro.</param>
        /// <param name="veic_km_movimento">Initial value of veic_km_movimento.</param>
        public static ralritor_veiculo_cliente Createsupra_veiculo_cliente(global::System.Int32 codi_veiculo_cliente, global::System.SByte tipo_motor_veiculo, global::System.Int16 afab_veiculo, global::System.Int16 amod_veiculo, global::System.Int32 veic_km_cadastro, global::System.Int32 veic_km_movimento) {
            ralritor_veiculo_cliente ralritor_veiculo_cliente = new ralritor_veiculo_cliente();
            ralritor_veiculo_cliente.codi_veiculo_cliente = codi_veiculo_cliente;
            ralritor_veiculo_cliente.tipo_motor_veiculo = tipo_motor_veiculo;
            ralritor_veiculo_cliente.afab_veiculo = afab_veiculo;
            ralritor_veiculo_cliente.amod_veiculo = amod_veiculo;
            ralritor_veiculo_cliente.veic_km_cadastro = veic_km_cadastro;
            ralritor_veiculo_cliente.veic_km_movimento = veic_km_movimento;
            return ralritor_veiculo_cliente;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_veiculo_cliente
        {
            get
            {
                return _codi_veiculo_cliente;
            }
            set
            {
                if (_codi_veiculo_cliente != value)
                {
                    OncodigoveiculocllienteChanging(value);
                    ReportPropertyChanging("codi_veiculo_cliente");
                    _codi_veiculo_cliente = StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                    ReportPropertyChanged("codi_veiculo_cliente");
                    OncodigoveiculocllienteChanged();
                }
            }
        }
        private global::System.Int32 _codi_veiculo_cliente;
        partial void OncodigoveiculocllienteChanging(global::System.Int32 value);
        partial void OncodigoveiculocllienteChanged();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                try
                {
                    OncodigoempresaChanging(value);
                    ReportPropertyChanging("codi_empresa");
                    _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                    ReportPropertyChanged("codi_empresa");
                    OncodigoempresaChanged();
                }
                finally
                {
                    OncodigoempresaEnd();
                }
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void OncodigoempresaChanging(Nullable<global::System.Int16> value);
        partial void OncodigoempresaChanged();
        partial void OncodigoempresaEnd();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                try
                {
                    Onplac_veiculoChanging(value);
                    ReportPropertyChanging("plac_veiculo");
                    _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                    ReportPropertyChanged("plac_veiculo");
                    Onplac_veiculoChanged();
                }
                finally
                {
                    Onplac_veiculoEnd();
                }
            }
        }
        private global::System.String _plac_veiculo;
        partial void Onplac_veiculoChanging(global::System.String value);
        partial void Onplac_veiculoChanged();
        partial void Onplac_veiculoEnd();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_veiculo
        {
            get
            {
                return _tipo_veiculo;
            }
            set
            {
                try
                {
                    Ontipo_veiculoChanging(value);
                    ReportPropertyChanging("tipo_veiculo");
                    _tipo_veiculo = StructuralObject.SetValidValue(value, true, "tipo_veiculo");
                    ReportPropertyChanged("tipo_veiculo");
                    Ontipo_veiculoChanged();
                }
                finally
                {
                    Ontipo_veiculoEnd();
                }
            }
        }
        private global::System.String _tipo_veiculo;
        partial void Ontipo_veiculoChanging(global::System.String value);
        partial void Ontipo_veiculoChanged();
        partial void Ontipo_veiculoEnd();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_veiculo_fabricante
        {
            get
            {
                return _codi_veiculo_fabricante;
            }
            set
            {
                try
                {
                    Oncodigoveiculofabricante1Changing(value);
                    ReportPropertyChanging("codi_veiculo_fabricante");
                    _codi_veiculo_fabricante = StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                    ReportPropertyChanged("codi_veiculo_fabricante");
                    Oncodigoveiculofabricante1Changed();
                }
                finally
                {
                    Oncodigoveiculofabricante1End();
                }
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_fabricante;
        partial void Oncodigoveiculofabricante1Changing(Nullable<global::System.Int16> value);
        partial void Oncodigoveiculofabricante1Changed();
        partial void Oncodigoveiculofabricante1End();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_veiculo_modelo
        {
            get
            {
                return _codi_veiculo_modelo;
            }
            set
            {
                try
                {
                    Oncodigoveiculomodelo1Changing(value);
                    ReportPropertyChanging("codi_veiculo_modelo");
                    _codi_veiculo_modelo = StructuralObject.SetValidValue(value, "codi_veiculo_modelo");
                    ReportPropertyChanged("codi_veiculo_modelo");
                    Oncodigoveiculomodelo1Changed();
                }
                finally
                {
                    Oncodigoveiculomodelo1End();
                }
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_modelo;
        partial void Oncodigoveiculomodelo1Changing(Nullable<global::System.Int16> value);
        partial void Oncodigoveiculomodelo1Changed();
        partial void Oncodigoveiculomodelo1End();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.SByte tipo_motor_veiculo
        {
            get
            {
                return _tipo_motor_veiculo;
            }
            set
            {
                Ontipo_motor_veiculo1Changing(value);
                ReportPropertyChanging("tipo_motor_veiculo");
                _tipo_motor_veiculo = StructuralObject.SetValidValue(value, "tipo_motor_veiculo");
                ReportPropertyChanged("tipo_motor_veiculo");
                Ontipo_motor_veiculo1Changed();
            }
        }
        private global::System.SByte _tipo_motor_veiculo;
        partial void Ontipo_motor_veiculo1Changing(global::System.SByte value);
        partial void Ontipo_motor_veiculo1Changed();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_cadastro_veiculo
        {
            get
            {
                return _data_cadastro_veiculo;
            }
            set
            {
                try
                {
                    Ondata_cadastro_veiculo1Changing(value);
                    ReportPropertyChanging("data_cadastro_veiculo");
                    _data_cadastro_veiculo = StructuralObject.SetValidValue(value, "data_cadastro_veiculo");
                    ReportPropertyChanged("data_cadastro_veiculo");
                    Ondata_cadastro_veiculo1Changed();
                }
                finally
                {
                    Ondata_cadastro_veiculo1End();
                }
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro_veiculo;
        partial void Ondata_cadastro_veiculo1Changing(Nullable<global::System.DateTime> value);
        partial void Ondata_cadastro_veiculo1Changed();
        partial void Ondata_cadastro_veiculo1End();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                try
                {
                    Ondata_movimento1Changing(value);
                    ReportPropertyChanging("data_movimento");
                    _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                    ReportPropertyChanged("data_movimento");
                    Ondata_movimento1Changed();
                }
                finally
                {
                    Ondata_movimento1End();
                }
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimento1Changing(Nullable<global::System.DateTime> value);
        partial void Ondata_movimento1Changed();
        partial void Ondata_movimento1End();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                try
                {
                    Oncodigorelacionamento1Changing(value);
                    ReportPropertyChanging("codi_relacionamento");
                    _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                    ReportPropertyChanged("codi_relacionamento");
                    Oncodigorelacionamento1Changed();
                }
                finally
                {
                    Oncodigorelacionamento1End();
                }
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodigorelacionamento1Changing(Nullable<global::System.Int16> value);
        partial void Oncodigorelacionamento1Changed();
        partial void Oncodigorelacionamento1End();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_veiculo_cliente
        {
            get
            {
                return _obse_veiculo_cliente;
            }
            set
            {
                try
                {
                    Onobse_veiculo_clienteChanging(value);
                    ReportPropertyChanging("obse_veiculo_cliente");
                    _obse_veiculo_cliente = StructuralObject.SetValidValue(value, true, "obse_veiculo_cliente");
                    ReportPropertyChanged("obse_veiculo_cliente");
                    Onobse_veiculo_clienteChanged();
                }
                finally
                {
                    Onobse_veiculo_clienteEnd();
                }
            }
        }
        private global::System.String _obse_veiculo_cliente;
        partial void Onobse_veiculo_clienteChanging(global::System.String value);
        partial void Onobse_veiculo_clienteChanged();
        partial void Onobse_veiculo_clienteEnd();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 afab_veiculo
        {
            get
            {
                return _afab_veiculo;
            }
            set
            {
                Onafab_veiculoChanging(value);
                ReportPropertyChanging("afab_veiculo");
                _afab_veiculo = StructuralObject.SetValidValue(value, "afab_veiculo");
                ReportPropertyChanged("afab_veiculo");
                Onafab_veiculoChanged();
            }
        }
        private global::System.Int16 _afab_veiculo;
        partial void Onafab_veiculoChanging(global::System.Int16 value);
        partial void Onafab_veiculoChanged();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 amod_veiculo
        {
            get
            {
                return _amod_veiculo;
            }
            set
            {
                Onamod_veiculoChanging(value);
                ReportPropertyChanging("amod_veiculo");
                _amod_veiculo = StructuralObject.SetValidValue(value, "amod_veiculo");
                ReportPropertyChanged("amod_veiculo");
                Onamod_veiculoChanged();
            }
        }
        private global::System.Int16 _amod_veiculo;
        partial void Onamod_veiculoChanging(global::System.Int16 value);
        partial void Onamod_veiculoChanged();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_combustivel
        {
            get
            {
                return _tipo_combustivel;
            }
            set
            {
                try
                {
                    Ontipo_combustivelChanging(value);
                    ReportPropertyChanging("tipo_combustivel");
                    _tipo_combustivel = StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                    ReportPropertyChanged("tipo_combustivel");
                    Ontipo_combustivelChanged();
                }
                finally
                {
                    Ontipo_combustivelEnd();
                }
            }
        }
        private global::System.String _tipo_combustivel;
        partial void Ontipo_combustivelChanging(global::System.String value);
        partial void Ontipo_combustivelChanged();
        partial void Ontipo_combustivelEnd();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 veic_km_cadastro
        {
            get
            {
                return _veic_km_cadastro;
            }
            set
            {
                Onveic_km_cadastroChanging(value);
                ReportPropertyChanging("veic_km_cadastro");
                _veic_km_cadastro = StructuralObject.SetValidValue(value, "veic_km_cadastro");
                ReportPropertyChanged("veic_km_cadastro");
                Onveic_km_cadastroChanged();
            }
        }
        private global::System.Int32 _veic_km_cadastro;
        partial void Onveic_km_cadastroChanging(global::System.Int32 value);
        partial void Onveic_km_cadastroChanged();
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 veic_km_movimento
        {
            get
            {
                return _veic_km_movimento;
            }
            set
            {
                Onveic_km_movimentoChanging(value);
                ReportPropertyChanging("veic_km_movimento");
                _veic_km_movimento = StructuralObject.SetValidValue(value, "veic_km_movimento");
                ReportPropertyChanged("veic_km_movimento");
                Onveic_km_movimentoChanged();
            }
        }
        private global::System.Int32 _veic_km_movimento;
        partial void Onveic_km_movimentoChanging(global::System.Int32 value);
        partial void Onveic_km_movimentoChanged();
        #endregion
        #region Navigation Properties
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_veiculo_clientesupra_veiculo_fabricante", "ralritor_veiculo_fabricante")]
        public ralritor_veiculo_fabricante ralritor_veiculo_fabricante {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_fabricante>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_fabricante", "ralritor_veiculo_fabricante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_fabricante>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_fabricante", "ralritor_veiculo_fabricante").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ralritor_veiculo_fabricante> ralritor_veiculo_fabricanteReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_fabricante>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_fabricante", "ralritor_veiculo_fabricante");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_veiculo_fabricante>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_fabricante", "ralritor_veiculo_fabricante", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_veiculo_clientesupra_veiculo_modelo", "ralritor_veiculo_modelo")]
        public ralritor_veiculo_modelo ralritor_veiculo_modelo {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_modelo>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_modelo", "ralritor_veiculo_modelo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_modelo>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_modelo", "ralritor_veiculo_modelo").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ralritor_veiculo_modelo> ralritor_veiculo_modeloReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_veiculo_modelo>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_modelo", "ralritor_veiculo_modelo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_veiculo_modelo>("RalritorModelo.ralritor_veiculo_clientesupra_veiculo_modelo", "ralritor_veiculo_modelo", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_relacionamentosupra_veiculo_cliente", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_veiculo_cliente", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_veiculo_cliente", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_veiculo_cliente", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentosupra_veiculo_cliente", "geral_relacionamento", value);
                }
            }
        }
        #endregion
    }
}
