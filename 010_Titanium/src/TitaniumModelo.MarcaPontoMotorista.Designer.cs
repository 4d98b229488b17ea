#pragma warning disable 1591

using System.Data.Objects.DataClasses;

namespace Titanium
{
    #region geral_marca_fabricante
    /// <summary>
    /// Class representing geral_marca_fabricante
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_marca_fabricante")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_marca_fabricante : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_marca_fabricante object.
        /// </summary>
        public static geral_marca_fabricante Creategeral_marca_fabricante(global::System.Int16 codi_marca_fabricante)
        {
            geral_marca_fabricante geral_marca_fabricante = new geral_marca_fabricante();
            geral_marca_fabricante.codi_marca_fabricante = codi_marca_fabricante;
            return geral_marca_fabricante;
        }
    
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                if (_codi_marca_fabricante != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_marca_fabricante");
                    _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                    ReportPropertyChanged("codi_marca_fabricante");
                    OncodigoChanged();
                }
            }
        }
        private global::System.Int16 _codi_marca_fabricante;
        partial void OncodigoChanging(short value);
        partial void OncodigoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_marca_fabricante
        {
            get
            {
                return _nome_marca_fabricante;
            }
            set
            {
                OnnomeChanging(value);
                ReportPropertyChanging("nome_marca_fabricante");
                _nome_marca_fabricante = StructuralObject.SetValidValue(value, true, "nome_marca_fabricante");
                ReportPropertyChanged("nome_marca_fabricante");
                OnnomeChanged();
            }
        }
        private global::System.String _nome_marca_fabricante;
        partial void OnnomeChanging(global::System.String value);
        partial void OnnomeChanged();

        #endregion

    }

    #endregion

    #region geral_marcacao_ponto
    /// <summary>
    /// Class representing geral_marcacao_ponto
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_marcacao_ponto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_marcacao_ponto : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_marcacao_ponto object.
        /// </summary>
        public static geral_marcacao_ponto Creategeral_marcacao_ponto(global::System.Int32 codi_marcacao_ponto)
        {
            geral_marcacao_ponto geral_marcacao_ponto = new geral_marcacao_ponto();
            geral_marcacao_ponto.codi_marcacao_ponto = codi_marcacao_ponto;
            return geral_marcacao_ponto;
        }
    
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_marcacao_ponto
        {
            get
            {
                return _codi_marcacao_ponto;
            }
            set
            {
                if (_codi_marcacao_ponto != value)
                {
                    OncodigoChanging(value);
                    ReportPropertyChanging("codi_marcacao_ponto");
                    _codi_marcacao_ponto = StructuralObject.SetValidValue(value, "codi_marcacao_ponto");
                    ReportPropertyChanged("codi_marcacao_ponto");
                    OncodigoChanged();
                }
            }
        }
        private global::System.Int32 _codi_marcacao_ponto;
        partial void OncodigoChanging(int value);
        partial void OncodigoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Nullable<short> value);
        partial void Oncodi_funcionarioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_ponto
        {
            get
            {
                return _data_ponto;
            }
            set
            {
                OndataChanging(value);
                ReportPropertyChanging("data_ponto");
                _data_ponto = StructuralObject.SetValidValue(value, "data_ponto");
                ReportPropertyChanged("data_ponto");
                OndataChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_ponto;
        partial void OndataChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OndataChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_entrada
        {
            get
            {
                return _hora_entrada;
            }
            set
            {
                Onhora_entradaChanging(value);
                ReportPropertyChanging("hora_entrada");
                _hora_entrada = StructuralObject.SetValidValue(value, "hora_entrada");
                ReportPropertyChanged("hora_entrada");
                Onhora_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_entrada;
        partial void Onhora_entradaChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_entradaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_saida_almoco
        {
            get
            {
                return _hora_saida_almoco;
            }
            set
            {
                Onhora_saida_almocoChanging(value);
                ReportPropertyChanging("hora_saida_almoco");
                _hora_saida_almoco = StructuralObject.SetValidValue(value, "hora_saida_almoco");
                ReportPropertyChanged("hora_saida_almoco");
                Onhora_saida_almocoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_saida_almoco;
        partial void Onhora_saida_almocoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_saida_almocoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_retorno_almoco
        {
            get
            {
                return _hora_retorno_almoco;
            }
            set
            {
                Onhora_retorno_almocoChanging(value);
                ReportPropertyChanging("hora_retorno_almoco");
                _hora_retorno_almoco = StructuralObject.SetValidValue(value, "hora_retorno_almoco");
                ReportPropertyChanged("hora_retorno_almoco");
                Onhora_retorno_almocoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_retorno_almoco;
        partial void Onhora_retorno_almocoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_retorno_almocoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_saida
        {
            get
            {
                return _hora_saida;
            }
            set
            {
                Onhora_saidaChanging(value);
                ReportPropertyChanging("hora_saida");
                _hora_saida = StructuralObject.SetValidValue(value, "hora_saida");
                ReportPropertyChanged("hora_saida");
                Onhora_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_saida;
        partial void Onhora_saidaChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_saidaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_marcacao
        {
            get
            {
                return _obse_marcacao;
            }
            set
            {
                Onobse_marcacaoChanging(value);
                ReportPropertyChanging("obse_marcacao");
                _obse_marcacao = StructuralObject.SetValidValue(value, true, "obse_marcacao");
                ReportPropertyChanged("obse_marcacao");
                Onobse_marcacaoChanged();
            }
        }
        private global::System.String _obse_marcacao;
        partial void Onobse_marcacaoChanging(global::System.String value);
        partial void Onobse_marcacaoChanged();

        #endregion

    
        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_marcacao_pontogeral_funcionario", "geral_funcionario")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public geral_funcionario geral_funcionario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("TitaniumModelo.geral_marcacao_pontogeral_funcionario", "geral_funcionario").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("TitaniumModelo.geral_marcacao_pontogeral_funcionario", "geral_funcionario").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("TitaniumModelo.geral_marcacao_pontogeral_funcionario", "geral_funcionario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("TitaniumModelo.geral_marcacao_pontogeral_funcionario", "geral_funcionario", value);
                }
            }
        }

        #endregion

    }

    #endregion

    #region geral_motorista_operador
    /// <summary>
    /// Class representing geral_motorista_operador
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_motorista_operador")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_motorista_operador : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_motorista_operador object.
        /// </summary>
        public static geral_motorista_operador Creategeral_motorista_operador(global::System.Int16 codi_motorista_operador)
        {
            geral_motorista_operador geral_motorista_operador = new geral_motorista_operador();
            geral_motorista_operador.codi_motorista_operador = codi_motorista_operador;
            return geral_motorista_operador;
        }
    
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                if (_codi_motorista_operador != value)
                {
                    Oncodi_motorista_operadorChanging(value);
                    ReportPropertyChanging("codi_motorista_operador");
                    _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                    ReportPropertyChanged("codi_motorista_operador");
                    Oncodi_motorista_operadorChanged();
                }
            }
        }
        private global::System.Int16 _codi_motorista_operador;
        partial void Oncodi_motorista_operadorChanging(short value);
        partial void Oncodi_motorista_operadorChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_motorista_operador
        {
            get
            {
                return _nome_motorista_operador;
            }
            set
            {
                Onnome_motorista_operadorChanging(value);
                ReportPropertyChanging("nome_motorista_operador");
                _nome_motorista_operador = StructuralObject.SetValidValue(value, true, "nome_motorista_operador");
                ReportPropertyChanged("nome_motorista_operador");
                Onnome_motorista_operadorChanged();
            }
        }
        private global::System.String _nome_motorista_operador;
        partial void Onnome_motorista_operadorChanging(global::System.String value);
        partial void Onnome_motorista_operadorChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                Ondata_inicio_atividadeChanging(value);
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondata_inicio_atividadeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_motorista_operador
        {
            get
            {
                return _obse_motorista_operador;
            }
            set
            {
                Onobse_motorista_operadorChanging(value);
                ReportPropertyChanging("obse_motorista_operador");
                _obse_motorista_operador = StructuralObject.SetValidValue(value, true, "obse_motorista_operador");
                ReportPropertyChanged("obse_motorista_operador");
                Onobse_motorista_operadorChanged();
            }
        }
        private global::System.String _obse_motorista_operador;
        partial void Onobse_motorista_operadorChanging(global::System.String value);
        partial void Onobse_motorista_operadorChanged();

        #endregion

    
        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_veiculo_maquinageral_motorista_operador", "geral_veiculo_maquina")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<geral_veiculo_maquina> geral_veiculo_maquina
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<geral_veiculo_maquina>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_veiculo_maquina");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<geral_veiculo_maquina>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_veiculo_maquina", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
#pragma warning restore 1591
