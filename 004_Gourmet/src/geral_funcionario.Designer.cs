using System;

namespace Gourmet
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="geral_funcionario")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_funcionario : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto geral_funcionario novo.
        /// </summary>
        /// <param name="codi_funcionario">Valor inicial da propriedade codi_funcionario.</param>
        /// <param name="codi_departamento_setor">Valor inicial da propriedade codi_departamento_setor.</param>
        /// <param name="codi_conta_operacional">Valor inicial da propriedade codi_conta_operacional.</param>
        /// <param name="stat_atend_clinico">Valor inicial da propriedade stat_atend_clinico.</param>
        /// <param name="stat_conta_comissao">Valor inicial da propriedade stat_conta_comissao.</param>
        public static geral_funcionario Creategeral_funcionario(global::System.Int16 codi_funcionario, global::System.Int16 codi_departamento_setor, global::System.Int16 codi_conta_operacional, global::System.Boolean stat_atend_clinico, global::System.Boolean stat_conta_comissao)
        {
            geral_funcionario geral_funcionario = new geral_funcionario();
            geral_funcionario.codi_funcionario = codi_funcionario;
            geral_funcionario.codi_departamento_setor = codi_departamento_setor;
            geral_funcionario.codi_conta_operacional = codi_conta_operacional;
            geral_funcionario.stat_atend_clinico = stat_atend_clinico;
            geral_funcionario.stat_conta_comissao = stat_conta_comissao;
            return geral_funcionario;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                if (_codi_funcionario != value)
                {
                    Oncodi_funcionarioChanging(value);
                    ReportPropertyChanging("codi_funcionario");
                    _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                    ReportPropertyChanged("codi_funcionario");
                    Oncodi_funcionarioChanged();
                }
            }
        }
        private global::System.Int16 _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Int16 value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_funcionario
        {
            get
            {
                return _nome_funcionario;
            }
            set
            {
                Onnome_funcionarioChanging(value);
                ReportPropertyChanging("nome_funcionario");
                _nome_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_funcionario");
                ReportPropertyChanged("nome_funcionario");
                Onnome_funcionarioChanged();
            }
        }
        private global::System.String _nome_funcionario;
        partial void Onnome_funcionarioChanging(global::System.String value);
        partial void Onnome_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_admissao
        {
            get
            {
                return _data_admissao;
            }
            set
            {
                Ondata_admissaoChanging(value);
                ReportPropertyChanging("data_admissao");
                _data_admissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_admissao");
                ReportPropertyChanged("data_admissao");
                Ondata_admissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_admissao;
        partial void Ondata_admissaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_admissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_saida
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
        private Nullable<global::System.DateTime> _data_saida;
        partial void Ondata_saidaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_saidaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_funcionario
        {
            get
            {
                return _obse_funcionario;
            }
            set
            {
                Onobse_funcionarioChanging(value);
                ReportPropertyChanging("obse_funcionario");
                _obse_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_funcionario");
                ReportPropertyChanged("obse_funcionario");
                Onobse_funcionarioChanged();
            }
        }
        private global::System.String _obse_funcionario;
        partial void Onobse_funcionarioChanging(global::System.String value);
        partial void Onobse_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> sala_fixo
        {
            get
            {
                return _sala_fixo;
            }
            set
            {
                Onsala_fixoChanging(value);
                ReportPropertyChanging("sala_fixo");
                _sala_fixo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sala_fixo");
                ReportPropertyChanged("sala_fixo");
                Onsala_fixoChanged();
            }
        }
        private Nullable<global::System.Decimal> _sala_fixo;
        partial void Onsala_fixoChanging(Nullable<global::System.Decimal> value);
        partial void Onsala_fixoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cargo
        {
            get
            {
                return _codi_cargo;
            }
            set
            {
                Oncodi_cargoChanging(value);
                ReportPropertyChanging("codi_cargo");
                _codi_cargo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cargo");
                ReportPropertyChanged("codi_cargo");
                Oncodi_cargoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cargo;
        partial void Oncodi_cargoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cargoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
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
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_vendedor
        {
            get
            {
                return _stat_vendedor;
            }
            set
            {
                Onstat_vendedorChanging(value);
                ReportPropertyChanging("stat_vendedor");
                _stat_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_vendedor");
                ReportPropertyChanged("stat_vendedor");
                Onstat_vendedorChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_vendedor;
        partial void Onstat_vendedorChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_vendedorChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_desligamento
        {
            get
            {
                return _data_desligamento;
            }
            set
            {
                Ondata_desligamentoChanging(value);
                ReportPropertyChanging("data_desligamento");
                _data_desligamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_desligamento");
                ReportPropertyChanged("data_desligamento");
                Ondata_desligamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_desligamento;
        partial void Ondata_desligamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_desligamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_desligamento
        {
            get
            {
                return _codi_usuario_desligamento;
            }
            set
            {
                Oncodi_usuario_desligamentoChanging(value);
                ReportPropertyChanging("codi_usuario_desligamento");
                _codi_usuario_desligamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_desligamento");
                ReportPropertyChanged("codi_usuario_desligamento");
                Oncodi_usuario_desligamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_desligamento;
        partial void Oncodi_usuario_desligamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_desligamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_nascimento
        {
            get
            {
                return _data_nascimento;
            }
            set
            {
                Ondata_nascimentoChanging(value);
                ReportPropertyChanging("data_nascimento");
                _data_nascimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_nascimento");
                ReportPropertyChanged("data_nascimento");
                Ondata_nascimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_nascimento;
        partial void Ondata_nascimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_nascimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_pai
        {
            get
            {
                return _nome_pai;
            }
            set
            {
                Onnome_paiChanging(value);
                ReportPropertyChanging("nome_pai");
                _nome_pai = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_pai");
                ReportPropertyChanged("nome_pai");
                Onnome_paiChanged();
            }
        }
        private global::System.String _nome_pai;
        partial void Onnome_paiChanging(global::System.String value);
        partial void Onnome_paiChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_mae
        {
            get
            {
                return _nome_mae;
            }
            set
            {
                Onnome_maeChanging(value);
                ReportPropertyChanging("nome_mae");
                _nome_mae = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_mae");
                ReportPropertyChanged("nome_mae");
                Onnome_maeChanged();
            }
        }
        private global::System.String _nome_mae;
        partial void Onnome_maeChanging(global::System.String value);
        partial void Onnome_maeChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf
        {
            get
            {
                return _nume_cpf;
            }
            set
            {
                Onnume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rg
        {
            get
            {
                return _nume_rg;
            }
            set
            {
                Onnume_rgChanging(value);
                ReportPropertyChanging("nume_rg");
                _nume_rg = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rg");
                ReportPropertyChanged("nume_rg");
                Onnume_rgChanged();
            }
        }
        private global::System.String _nume_rg;
        partial void Onnume_rgChanging(global::System.String value);
        partial void Onnume_rgChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_pis
        {
            get
            {
                return _nume_pis;
            }
            set
            {
                Onnume_pisChanging(value);
                ReportPropertyChanging("nume_pis");
                _nume_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_pis");
                ReportPropertyChanged("nume_pis");
                Onnume_pisChanged();
            }
        }
        private global::System.String _nume_pis;
        partial void Onnume_pisChanging(global::System.String value);
        partial void Onnume_pisChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_reservista
        {
            get
            {
                return _nume_reservista;
            }
            set
            {
                Onnume_reservistaChanging(value);
                ReportPropertyChanging("nume_reservista");
                _nume_reservista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_reservista");
                ReportPropertyChanged("nume_reservista");
                Onnume_reservistaChanged();
            }
        }
        private global::System.String _nume_reservista;
        partial void Onnume_reservistaChanging(global::System.String value);
        partial void Onnume_reservistaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnh
        {
            get
            {
                return _nume_cnh;
            }
            set
            {
                Onnume_cnhChanging(value);
                ReportPropertyChanging("nume_cnh");
                _nume_cnh = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnh");
                ReportPropertyChanged("nume_cnh");
                Onnume_cnhChanged();
            }
        }
        private global::System.String _nume_cnh;
        partial void Onnume_cnhChanging(global::System.String value);
        partial void Onnume_cnhChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> vali_cnh
        {
            get
            {
                return _vali_cnh;
            }
            set
            {
                Onvali_cnhChanging(value);
                ReportPropertyChanging("vali_cnh");
                _vali_cnh = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "vali_cnh");
                ReportPropertyChanged("vali_cnh");
                Onvali_cnhChanged();
            }
        }
        private Nullable<global::System.DateTime> _vali_cnh;
        partial void Onvali_cnhChanging(Nullable<global::System.DateTime> value);
        partial void Onvali_cnhChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ctps_numero
        {
            get
            {
                return _ctps_numero;
            }
            set
            {
                Onctps_numeroChanging(value);
                ReportPropertyChanging("ctps_numero");
                _ctps_numero = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ctps_numero");
                ReportPropertyChanged("ctps_numero");
                Onctps_numeroChanged();
            }
        }
        private global::System.String _ctps_numero;
        partial void Onctps_numeroChanging(global::System.String value);
        partial void Onctps_numeroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ctps_serie
        {
            get
            {
                return _ctps_serie;
            }
            set
            {
                Onctps_serieChanging(value);
                ReportPropertyChanging("ctps_serie");
                _ctps_serie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ctps_serie");
                ReportPropertyChanged("ctps_serie");
                Onctps_serieChanged();
            }
        }
        private global::System.String _ctps_serie;
        partial void Onctps_serieChanging(global::System.String value);
        partial void Onctps_serieChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ctps_emissao
        {
            get
            {
                return _ctps_emissao;
            }
            set
            {
                Onctps_emissaoChanging(value);
                ReportPropertyChanging("ctps_emissao");
                _ctps_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ctps_emissao");
                ReportPropertyChanged("ctps_emissao");
                Onctps_emissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _ctps_emissao;
        partial void Onctps_emissaoChanging(Nullable<global::System.DateTime> value);
        partial void Onctps_emissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ctps_uf
        {
            get
            {
                return _ctps_uf;
            }
            set
            {
                Onctps_ufChanging(value);
                ReportPropertyChanging("ctps_uf");
                _ctps_uf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ctps_uf");
                ReportPropertyChanged("ctps_uf");
                Onctps_ufChanged();
            }
        }
        private global::System.String _ctps_uf;
        partial void Onctps_ufChanging(global::System.String value);
        partial void Onctps_ufChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_nacionalidade
        {
            get
            {
                return _codi_nacionalidade;
            }
            set
            {
                Oncodi_nacionalidadeChanging(value);
                ReportPropertyChanging("codi_nacionalidade");
                _codi_nacionalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nacionalidade");
                ReportPropertyChanged("codi_nacionalidade");
                Oncodi_nacionalidadeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_nacionalidade;
        partial void Oncodi_nacionalidadeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_nacionalidadeChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_chegada_brasil
        {
            get
            {
                return _data_chegada_brasil;
            }
            set
            {
                Ondata_chegada_brasilChanging(value);
                ReportPropertyChanging("data_chegada_brasil");
                _data_chegada_brasil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_chegada_brasil");
                ReportPropertyChanged("data_chegada_brasil");
                Ondata_chegada_brasilChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_chegada_brasil;
        partial void Ondata_chegada_brasilChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_chegada_brasilChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String sexo_masc_fem
        {
            get
            {
                return _sexo_masc_fem;
            }
            set
            {
                Onsexo_masc_femChanging(value);
                ReportPropertyChanging("sexo_masc_fem");
                _sexo_masc_fem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "sexo_masc_fem");
                ReportPropertyChanged("sexo_masc_fem");
                Onsexo_masc_femChanged();
            }
        }
        private global::System.String _sexo_masc_fem;
        partial void Onsexo_masc_femChanging(global::System.String value);
        partial void Onsexo_masc_femChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String esta_civil
        {
            get
            {
                return _esta_civil;
            }
            set
            {
                Onesta_civilChanging(value);
                ReportPropertyChanging("esta_civil");
                _esta_civil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "esta_civil");
                ReportPropertyChanged("esta_civil");
                Onesta_civilChanged();
            }
        }
        private global::System.String _esta_civil;
        partial void Onesta_civilChanging(global::System.String value);
        partial void Onesta_civilChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                Onende_logradouroChanging(value);
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
                Onende_logradouroChanged();
            }
        }
        private global::System.String _ende_logradouro;
        partial void Onende_logradouroChanging(global::System.String value);
        partial void Onende_logradouroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_nume
        {
            get
            {
                return _ende_nume;
            }
            set
            {
                Onende_numeChanging(value);
                ReportPropertyChanging("ende_nume");
                _ende_nume = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
                Onende_numeChanged();
            }
        }
        private global::System.String _ende_nume;
        partial void Onende_numeChanging(global::System.String value);
        partial void Onende_numeChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                Onende_complementoChanging(value);
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
                Onende_complementoChanged();
            }
        }
        private global::System.String _ende_complemento;
        partial void Onende_complementoChanging(global::System.String value);
        partial void Onende_complementoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                Onende_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                Onende_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void Onende_bairroChanging(global::System.String value);
        partial void Onende_bairroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                Onfone_primarioChanging(value);
                ReportPropertyChanging("fone_primario");
                _fone_primario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
                Onfone_primarioChanged();
            }
        }
        private global::System.String _fone_primario;
        partial void Onfone_primarioChanging(global::System.String value);
        partial void Onfone_primarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_secundario
        {
            get
            {
                return _fone_secundario;
            }
            set
            {
                Onfone_secundarioChanging(value);
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
                Onfone_secundarioChanged();
            }
        }
        private global::System.String _fone_secundario;
        partial void Onfone_secundarioChanging(global::System.String value);
        partial void Onfone_secundarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                Onfone_celularChanging(value);
                ReportPropertyChanging("fone_celular");
                _fone_celular = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
                Onfone_celularChanged();
            }
        }
        private global::System.String _fone_celular;
        partial void Onfone_celularChanging(global::System.String value);
        partial void Onfone_celularChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mail_funcionario
        {
            get
            {
                return _mail_funcionario;
            }
            set
            {
                Onmail_funcionarioChanging(value);
                ReportPropertyChanging("mail_funcionario");
                _mail_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mail_funcionario");
                ReportPropertyChanged("mail_funcionario");
                Onmail_funcionarioChanged();
            }
        }
        private global::System.String _mail_funcionario;
        partial void Onmail_funcionarioChanging(global::System.String value);
        partial void Onmail_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_aviso_previo
        {
            get
            {
                return _data_aviso_previo;
            }
            set
            {
                Ondata_aviso_previoChanging(value);
                ReportPropertyChanging("data_aviso_previo");
                _data_aviso_previo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_aviso_previo");
                ReportPropertyChanged("data_aviso_previo");
                Ondata_aviso_previoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_aviso_previo;
        partial void Ondata_aviso_previoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_aviso_previoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_afastamento
        {
            get
            {
                return _data_afastamento;
            }
            set
            {
                Ondata_afastamentoChanging(value);
                ReportPropertyChanging("data_afastamento");
                _data_afastamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_afastamento");
                ReportPropertyChanged("data_afastamento");
                Ondata_afastamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_afastamento;
        partial void Ondata_afastamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_afastamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_demissao
        {
            get
            {
                return _tipo_demissao;
            }
            set
            {
                Ontipo_demissaoChanging(value);
                ReportPropertyChanging("tipo_demissao");
                _tipo_demissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_demissao");
                ReportPropertyChanged("tipo_demissao");
                Ontipo_demissaoChanged();
            }
        }
        private global::System.String _tipo_demissao;
        partial void Ontipo_demissaoChanging(global::System.String value);
        partial void Ontipo_demissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> sala_inicial
        {
            get
            {
                return _sala_inicial;
            }
            set
            {
                Onsala_inicialChanging(value);
                ReportPropertyChanging("sala_inicial");
                _sala_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sala_inicial");
                ReportPropertyChanged("sala_inicial");
                Onsala_inicialChanged();
            }
        }
        private Nullable<global::System.Decimal> _sala_inicial;
        partial void Onsala_inicialChanging(Nullable<global::System.Decimal> value);
        partial void Onsala_inicialChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> sala_quinzenal
        {
            get
            {
                return _sala_quinzenal;
            }
            set
            {
                Onsala_quinzenalChanging(value);
                ReportPropertyChanging("sala_quinzenal");
                _sala_quinzenal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sala_quinzenal");
                ReportPropertyChanged("sala_quinzenal");
                Onsala_quinzenalChanged();
            }
        }
        private Nullable<global::System.Decimal> _sala_quinzenal;
        partial void Onsala_quinzenalChanging(Nullable<global::System.Decimal> value);
        partial void Onsala_quinzenalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> sala_adicional
        {
            get
            {
                return _sala_adicional;
            }
            set
            {
                Onsala_adicionalChanging(value);
                ReportPropertyChanging("sala_adicional");
                _sala_adicional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "sala_adicional");
                ReportPropertyChanged("sala_adicional");
                Onsala_adicionalChanged();
            }
        }
        private Nullable<global::System.Decimal> _sala_adicional;
        partial void Onsala_adicionalChanging(Nullable<global::System.Decimal> value);
        partial void Onsala_adicionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String grau_instrucao
        {
            get
            {
                return _grau_instrucao;
            }
            set
            {
                Ongrau_instrucaoChanging(value);
                ReportPropertyChanging("grau_instrucao");
                _grau_instrucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "grau_instrucao");
                ReportPropertyChanged("grau_instrucao");
                Ongrau_instrucaoChanged();
            }
        }
        private global::System.String _grau_instrucao;
        partial void Ongrau_instrucaoChanging(global::System.String value);
        partial void Ongrau_instrucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_remuneracao
        {
            get
            {
                return _tipo_remuneracao;
            }
            set
            {
                Ontipo_remuneracaoChanging(value);
                ReportPropertyChanging("tipo_remuneracao");
                _tipo_remuneracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_remuneracao");
                ReportPropertyChanged("tipo_remuneracao");
                Ontipo_remuneracaoChanged();
            }
        }
        private global::System.String _tipo_remuneracao;
        partial void Ontipo_remuneracaoChanging(global::System.String value);
        partial void Ontipo_remuneracaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String turn_trabalho
        {
            get
            {
                return _turn_trabalho;
            }
            set
            {
                Onturn_trabalhoChanging(value);
                ReportPropertyChanging("turn_trabalho");
                _turn_trabalho = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "turn_trabalho");
                ReportPropertyChanged("turn_trabalho");
                Onturn_trabalhoChanged();
            }
        }
        private global::System.String _turn_trabalho;
        partial void Onturn_trabalhoChanging(global::System.String value);
        partial void Onturn_trabalhoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hora_semanal
        {
            get
            {
                return _hora_semanal;
            }
            set
            {
                Onhora_semanalChanging(value);
                ReportPropertyChanging("hora_semanal");
                _hora_semanal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hora_semanal");
                ReportPropertyChanged("hora_semanal");
                Onhora_semanalChanged();
            }
        }
        private global::System.String _hora_semanal;
        partial void Onhora_semanalChanging(global::System.String value);
        partial void Onhora_semanalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hora_entrada
        {
            get
            {
                return _hora_entrada;
            }
            set
            {
                Onhora_entradaChanging(value);
                ReportPropertyChanging("hora_entrada");
                _hora_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hora_entrada");
                ReportPropertyChanged("hora_entrada");
                Onhora_entradaChanged();
            }
        }
        private global::System.String _hora_entrada;
        partial void Onhora_entradaChanging(global::System.String value);
        partial void Onhora_entradaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String peri_intervalo
        {
            get
            {
                return _peri_intervalo;
            }
            set
            {
                Onperi_intervaloChanging(value);
                ReportPropertyChanging("peri_intervalo");
                _peri_intervalo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "peri_intervalo");
                ReportPropertyChanged("peri_intervalo");
                Onperi_intervaloChanged();
            }
        }
        private global::System.String _peri_intervalo;
        partial void Onperi_intervaloChanging(global::System.String value);
        partial void Onperi_intervaloChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hora_saida
        {
            get
            {
                return _hora_saida;
            }
            set
            {
                Onhora_saidaChanging(value);
                ReportPropertyChanging("hora_saida");
                _hora_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hora_saida");
                ReportPropertyChanged("hora_saida");
                Onhora_saidaChanged();
            }
        }
        private global::System.String _hora_saida;
        partial void Onhora_saidaChanging(global::System.String value);
        partial void Onhora_saidaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String peri_descanso
        {
            get
            {
                return _peri_descanso;
            }
            set
            {
                Onperi_descansoChanging(value);
                ReportPropertyChanging("peri_descanso");
                _peri_descanso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "peri_descanso");
                ReportPropertyChanged("peri_descanso");
                Onperi_descansoChanged();
            }
        }
        private global::System.String _peri_descanso;
        partial void Onperi_descansoChanging(global::System.String value);
        partial void Onperi_descansoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_dep_irr
        {
            get
            {
                return _nume_dep_irr;
            }
            set
            {
                Onnume_dep_irrChanging(value);
                ReportPropertyChanging("nume_dep_irr");
                _nume_dep_irr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_dep_irr");
                ReportPropertyChanged("nume_dep_irr");
                Onnume_dep_irrChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_dep_irr;
        partial void Onnume_dep_irrChanging(Nullable<global::System.Int16> value);
        partial void Onnume_dep_irrChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_dep_salario_familia
        {
            get
            {
                return _nume_dep_salario_familia;
            }
            set
            {
                Onnume_dep_salario_familiaChanging(value);
                ReportPropertyChanging("nume_dep_salario_familia");
                _nume_dep_salario_familia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_dep_salario_familia");
                ReportPropertyChanged("nume_dep_salario_familia");
                Onnume_dep_salario_familiaChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_dep_salario_familia;
        partial void Onnume_dep_salario_familiaChanging(Nullable<global::System.Int16> value);
        partial void Onnume_dep_salario_familiaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_auxilio_energia
        {
            get
            {
                return _stat_auxilio_energia;
            }
            set
            {
                Onstat_auxilio_energiaChanging(value);
                ReportPropertyChanging("stat_auxilio_energia");
                _stat_auxilio_energia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_auxilio_energia");
                ReportPropertyChanged("stat_auxilio_energia");
                Onstat_auxilio_energiaChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_auxilio_energia;
        partial void Onstat_auxilio_energiaChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_auxilio_energiaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String stat_funcionario
        {
            get
            {
                return _stat_funcionario;
            }
            set
            {
                Onstat_funcionarioChanging(value);
                ReportPropertyChanging("stat_funcionario");
                _stat_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "stat_funcionario");
                ReportPropertyChanged("stat_funcionario");
                Onstat_funcionarioChanged();
            }
        }
        private global::System.String _stat_funcionario;
        partial void Onstat_funcionarioChanging(global::System.String value);
        partial void Onstat_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_departamento_setor
        {
            get
            {
                return _codi_departamento_setor;
            }
            set
            {
                Oncodi_departamento_setorChanging(value);
                ReportPropertyChanging("codi_departamento_setor");
                _codi_departamento_setor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_setor");
                ReportPropertyChanged("codi_departamento_setor");
                Oncodi_departamento_setorChanged();
            }
        }
        private global::System.Int16 _codi_departamento_setor;
        partial void Oncodi_departamento_setorChanging(global::System.Int16 value);
        partial void Oncodi_departamento_setorChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                Oncodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                Oncodi_conta_operacionalChanged();
            }
        }
        private global::System.Int16 _codi_conta_operacional;
        partial void Oncodi_conta_operacionalChanging(global::System.Int16 value);
        partial void Oncodi_conta_operacionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rfid_funcionario
        {
            get
            {
                return _nume_rfid_funcionario;
            }
            set
            {
                Onnume_rfid_funcionarioChanging(value);
                ReportPropertyChanging("nume_rfid_funcionario");
                _nume_rfid_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rfid_funcionario");
                ReportPropertyChanged("nume_rfid_funcionario");
                Onnume_rfid_funcionarioChanged();
            }
        }
        private global::System.String _nume_rfid_funcionario;
        partial void Onnume_rfid_funcionarioChanging(global::System.String value);
        partial void Onnume_rfid_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_atend_clinico
        {
            get
            {
                return _stat_atend_clinico;
            }
            set
            {
                Onstat_atend_clinicoChanging(value);
                ReportPropertyChanging("stat_atend_clinico");
                _stat_atend_clinico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_atend_clinico");
                ReportPropertyChanged("stat_atend_clinico");
                Onstat_atend_clinicoChanged();
            }
        }
        private global::System.Boolean _stat_atend_clinico;
        partial void Onstat_atend_clinicoChanging(global::System.Boolean value);
        partial void Onstat_atend_clinicoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_conta_comissao
        {
            get
            {
                return _stat_conta_comissao;
            }
            set
            {
                Onstat_conta_comissaoChanging(value);
                ReportPropertyChanging("stat_conta_comissao");
                _stat_conta_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_conta_comissao");
                ReportPropertyChanged("stat_conta_comissao");
                Onstat_conta_comissaoChanged();
            }
        }
        private global::System.Boolean _stat_conta_comissao;
        partial void Onstat_conta_comissaoChanging(global::System.Boolean value);
        partial void Onstat_conta_comissaoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "geral_funcionariogourmet_mesa_controle", "gourmet_mesa_controle")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Gourmet.gourmet_mesa_controle> gourmet_mesa_controle
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Gourmet.gourmet_mesa_controle>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "gourmet_mesa_controle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Gourmet.gourmet_mesa_controle>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "gourmet_mesa_controle", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "geral_funcionariogourmet_mesa_controle_item", "gourmet_mesa_controle_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Gourmet.gourmet_mesa_controle_item> gourmet_mesa_controle_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Gourmet.gourmet_mesa_controle_item>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "gourmet_mesa_controle_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Gourmet.gourmet_mesa_controle_item>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "gourmet_mesa_controle_item", value);
                }
            }
        }

        #endregion
    }
}
