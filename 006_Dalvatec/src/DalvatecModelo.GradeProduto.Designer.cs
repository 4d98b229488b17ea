using System;

namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_grade_produto_cor")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_grade_produto_cor : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_grade_produto_cor novo.
        /// </summary>
        /// <param name="codi_grade_produto_cor">Valor inicial da propriedade codi_grade_produto_cor.</param>
        public static ralritor_grade_produto_cor Createsupra_grade_produto_cor(global::System.Int16 codi_grade_produto_cor)
        {
            ralritor_grade_produto_cor ralritor_grade_produto_cor = new ralritor_grade_produto_cor();
            ralritor_grade_produto_cor.codi_grade_produto_cor = codi_grade_produto_cor;
            return ralritor_grade_produto_cor;
        }

        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grade_produto_cor
        {
            get
            {
                return _codi_grade_produto_cor;
            }
            set
            {
                if (_codi_grade_produto_cor != value)
                {
                    this.Oncodi_grade_produto_corChanging(value);
                    this.ReportPropertyChanging("codi_grade_produto_cor");
                    _codi_grade_produto_cor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_cor");
                    this.ReportPropertyChanged("codi_grade_produto_cor");
                    this.Oncodi_grade_produto_corChanged();
                }
            }
        }
        private global::System.Int16 _codi_grade_produto_cor;
        partial void Oncodi_grade_produto_corChanging(global::System.Int16 value);
        partial void Oncodi_grade_produto_corChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grade_produto_cor
        {
            get
            {
                return _nome_grade_produto_cor;
            }
            set
            {
                this.Onnome_grade_produto_corChanging(value);
                this.ReportPropertyChanging("nome_grade_produto_cor");
                _nome_grade_produto_cor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_cor");
                this.ReportPropertyChanged("nome_grade_produto_cor");
                this.Onnome_grade_produto_corChanged();
            }
        }
        private global::System.String _nome_grade_produto_cor;
        partial void Onnome_grade_produto_corChanging(global::System.String value);
        partial void Onnome_grade_produto_corChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                this.Ondata_inicio_atividadeChanging(value);
                this.ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
                this.Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.Ondata_final_atividadeChanging(value);
                this.ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
                this.Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_grade_produto_lote")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_grade_produto_lote : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_grade_produto_lote novo.
        /// </summary>
        /// <param name="codi_grade_produto_lote">Valor inicial da propriedade codi_grade_produto_lote.</param>
        public static ralritor_grade_produto_lote Createsupra_grade_produto_lote(global::System.Int16 codi_grade_produto_lote)
        {
            ralritor_grade_produto_lote ralritor_grade_produto_lote = new ralritor_grade_produto_lote();
            ralritor_grade_produto_lote.codi_grade_produto_lote = codi_grade_produto_lote;
            return ralritor_grade_produto_lote;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grade_produto_lote
        {
            get
            {
                return _codi_grade_produto_lote;
            }
            set
            {
                if (_codi_grade_produto_lote != value)
                {
                    this.Oncodi_grade_produto_loteChanging(value);
                    this.ReportPropertyChanging("codi_grade_produto_lote");
                    _codi_grade_produto_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_lote");
                    this.ReportPropertyChanged("codi_grade_produto_lote");
                    this.Oncodi_grade_produto_loteChanged();
                }
            }
        }
        private global::System.Int16 _codi_grade_produto_lote;
        partial void Oncodi_grade_produto_loteChanging(global::System.Int16 value);
        partial void Oncodi_grade_produto_loteChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grade_produto_lote
        {
            get
            {
                return _nome_grade_produto_lote;
            }
            set
            {
                this.Onnome_grade_produto_loteChanging(value);
                this.ReportPropertyChanging("nome_grade_produto_lote");
                _nome_grade_produto_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_lote");
                this.ReportPropertyChanged("nome_grade_produto_lote");
                this.Onnome_grade_produto_loteChanged();
            }
        }
        private global::System.String _nome_grade_produto_lote;
        partial void Onnome_grade_produto_loteChanging(global::System.String value);
        partial void Onnome_grade_produto_loteChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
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
                this.Oncodi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                this.Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nf_fornecedor_lote
        {
            get
            {
                return _nume_nf_fornecedor_lote;
            }
            set
            {
                this.Onnume_nf_fornecedor_loteChanging(value);
                this.ReportPropertyChanging("nume_nf_fornecedor_lote");
                _nume_nf_fornecedor_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nf_fornecedor_lote");
                this.ReportPropertyChanged("nume_nf_fornecedor_lote");
                this.Onnume_nf_fornecedor_loteChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nf_fornecedor_lote;
        partial void Onnume_nf_fornecedor_loteChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nf_fornecedor_loteChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                this.Ondata_inicio_atividadeChanging(value);
                this.ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
                this.Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.Ondata_final_atividadeChanging(value);
                this.ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
                this.Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_grade_produto_tamanho")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_grade_produto_tamanho : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_grade_produto_tamanho novo.
        /// </summary>
        /// <param name="codi_grade_produto_tamanho">Valor inicial da propriedade codi_grade_produto_tamanho.</param>
        public static ralritor_grade_produto_tamanho Createsupra_grade_produto_tamanho(global::System.Int16 codi_grade_produto_tamanho)
        {
            ralritor_grade_produto_tamanho ralritor_grade_produto_tamanho = new ralritor_grade_produto_tamanho();
            ralritor_grade_produto_tamanho.codi_grade_produto_tamanho = codi_grade_produto_tamanho;
            return ralritor_grade_produto_tamanho;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grade_produto_tamanho
        {
            get
            {
                return _codi_grade_produto_tamanho;
            }
            set
            {
                if (_codi_grade_produto_tamanho != value)
                {
                    this.Oncodi_grade_produto_tamanhoChanging(value);
                    this.ReportPropertyChanging("codi_grade_produto_tamanho");
                    _codi_grade_produto_tamanho = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_tamanho");
                    this.ReportPropertyChanged("codi_grade_produto_tamanho");
                    this.Oncodi_grade_produto_tamanhoChanged();
                }
            }
        }
        private global::System.Int16 _codi_grade_produto_tamanho;
        partial void Oncodi_grade_produto_tamanhoChanging(global::System.Int16 value);
        partial void Oncodi_grade_produto_tamanhoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grade_produto_tamanho
        {
            get
            {
                return _nome_grade_produto_tamanho;
            }
            set
            {
                this.Onnome_grade_produto_tamanhoChanging(value);
                this.ReportPropertyChanging("nome_grade_produto_tamanho");
                _nome_grade_produto_tamanho = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_tamanho");
                this.ReportPropertyChanged("nome_grade_produto_tamanho");
                this.Onnome_grade_produto_tamanhoChanged();
            }
        }
        private global::System.String _nome_grade_produto_tamanho;
        partial void Onnome_grade_produto_tamanhoChanging(global::System.String value);
        partial void Onnome_grade_produto_tamanhoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                this.Ondata_inicio_atividadeChanging(value);
                this.ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
                this.Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.Ondata_final_atividadeChanging(value);
                this.ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
                this.Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_grade_produto_vencimento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_grade_produto_vencimento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_grade_produto_vencimento novo.
        /// </summary>
        /// <param name="codi_grade_produto_vencimento">Valor inicial da propriedade codi_grade_produto_vencimento.</param>
        public static ralritor_grade_produto_vencimento Createsupra_grade_produto_vencimento(global::System.Int16 codi_grade_produto_vencimento)
        {
            ralritor_grade_produto_vencimento ralritor_grade_produto_vencimento = new ralritor_grade_produto_vencimento();
            ralritor_grade_produto_vencimento.codi_grade_produto_vencimento = codi_grade_produto_vencimento;
            return ralritor_grade_produto_vencimento;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grade_produto_vencimento
        {
            get
            {
                return _codi_grade_produto_vencimento;
            }
            set
            {
                if (_codi_grade_produto_vencimento != value)
                {
                    this.Oncodi_grade_produto_vencimentoChanging(value);
                    this.ReportPropertyChanging("codi_grade_produto_vencimento");
                    _codi_grade_produto_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grade_produto_vencimento");
                    this.ReportPropertyChanged("codi_grade_produto_vencimento");
                    this.Oncodi_grade_produto_vencimentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_grade_produto_vencimento;
        partial void Oncodi_grade_produto_vencimentoChanging(global::System.Int16 value);
        partial void Oncodi_grade_produto_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grade_produto_vencimento
        {
            get
            {
                return _nome_grade_produto_vencimento;
            }
            set
            {
                this.Onnome_grade_produto_vencimentoChanging(value);
                this.ReportPropertyChanging("nome_grade_produto_vencimento");
                _nome_grade_produto_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grade_produto_vencimento");
                this.ReportPropertyChanged("nome_grade_produto_vencimento");
                this.Onnome_grade_produto_vencimentoChanged();
            }
        }
        private global::System.String _nome_grade_produto_vencimento;
        partial void Onnome_grade_produto_vencimentoChanging(global::System.String value);
        partial void Onnome_grade_produto_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                this.Ondata_inicio_atividadeChanging(value);
                this.ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
                this.Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.Ondata_final_atividadeChanging(value);
                this.ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
                this.Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_grupo_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_grupo_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_grupo_produto novo.
        /// </summary>
        /// <param name="codi_grupo_produto">Valor inicial da propriedade codi_grupo_produto.</param>
        public static ralritor_grupo_produto Createsupra_grupo_produto(global::System.Int16 codi_grupo_produto)
        {
            ralritor_grupo_produto ralritor_grupo_produto = new ralritor_grupo_produto();
            ralritor_grupo_produto.codi_grupo_produto = codi_grupo_produto;
            return ralritor_grupo_produto;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_grupo_produto
        {
            get
            {
                return _codi_grupo_produto;
            }
            set
            {
                if (_codi_grupo_produto != value)
                {
                    this.Oncodi_grupo_produtoChanging(value);
                    this.ReportPropertyChanging("codi_grupo_produto");
                    _codi_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_produto");
                    this.ReportPropertyChanged("codi_grupo_produto");
                    this.Oncodi_grupo_produtoChanged();
                }
            }
        }
        private global::System.Int16 _codi_grupo_produto;
        partial void Oncodi_grupo_produtoChanging(global::System.Int16 value);
        partial void Oncodi_grupo_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_grupo_produto
        {
            get
            {
                return _nome_grupo_produto;
            }
            set
            {
                this.Onnome_grupo_produtoChanging(value);
                this.ReportPropertyChanging("nome_grupo_produto");
                _nome_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_grupo_produto");
                this.ReportPropertyChanged("nome_grupo_produto");
                this.Onnome_grupo_produtoChanged();
            }
        }
        private global::System.String _nome_grupo_produto;
        partial void Onnome_grupo_produtoChanging(global::System.String value);
        partial void Onnome_grupo_produtoChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_leitura_abastecimento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_leitura_abastecimento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_leitura_abastecimento novo.
        /// </summary>
        /// <param name="codi_leitura_abastecimento">Valor inicial da propriedade codi_leitura_abastecimento.</param>
        /// <param name="nume_leitura_concentrador">Valor inicial da propriedade nume_leitura_concentrador.</param>
        /// <param name="qtde_litros">Valor inicial da propriedade qtde_litros.</param>
        /// <param name="prec_unitario">Valor inicial da propriedade prec_unitario.</param>
        /// <param name="valo_total">Valor inicial da propriedade valo_total.</param>
        /// <param name="qtde_encerrante_bico">Valor inicial da propriedade qtde_encerrante_bico.</param>
        /// <param name="codi_venda">Valor inicial da propriedade codi_venda.</param>
        /// <param name="qtde_litros_venda">Valor inicial da propriedade qtde_litros_venda.</param>
        public static ralritor_leitura_abastecimento Createsupra_leitura_abastecimento(global::System.Int32 codi_leitura_abastecimento, global::System.Int16 nume_leitura_concentrador, global::System.Decimal qtde_litros, global::System.Decimal prec_unitario, global::System.Decimal valo_total, global::System.Decimal qtde_encerrante_bico, global::System.Int32 codi_venda, global::System.Decimal qtde_litros_venda)
        {
            ralritor_leitura_abastecimento ralritor_leitura_abastecimento = new ralritor_leitura_abastecimento();
            ralritor_leitura_abastecimento.codi_leitura_abastecimento = codi_leitura_abastecimento;
            ralritor_leitura_abastecimento.nume_leitura_concentrador = nume_leitura_concentrador;
            ralritor_leitura_abastecimento.qtde_litros = qtde_litros;
            ralritor_leitura_abastecimento.prec_unitario = prec_unitario;
            ralritor_leitura_abastecimento.valo_total = valo_total;
            ralritor_leitura_abastecimento.qtde_encerrante_bico = qtde_encerrante_bico;
            ralritor_leitura_abastecimento.codi_venda = codi_venda;
            ralritor_leitura_abastecimento.qtde_litros_venda = qtde_litros_venda;
            return ralritor_leitura_abastecimento;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_leitura_abastecimento
        {
            get
            {
                return _codi_leitura_abastecimento;
            }
            set
            {
                if (_codi_leitura_abastecimento != value)
                {
                    this.Oncodi_leitura_abastecimentoChanging(value);
                    this.ReportPropertyChanging("codi_leitura_abastecimento");
                    _codi_leitura_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_leitura_abastecimento");
                    this.ReportPropertyChanged("codi_leitura_abastecimento");
                    this.Oncodi_leitura_abastecimentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_leitura_abastecimento;
        partial void Oncodi_leitura_abastecimentoChanging(global::System.Int32 value);
        partial void Oncodi_leitura_abastecimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_leitura_concentrador
        {
            get
            {
                return _nume_leitura_concentrador;
            }
            set
            {
                this.Onnume_leitura_concentradorChanging(value);
                this.ReportPropertyChanging("nume_leitura_concentrador");
                _nume_leitura_concentrador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_leitura_concentrador");
                this.ReportPropertyChanged("nume_leitura_concentrador");
                this.Onnume_leitura_concentradorChanged();
            }
        }
        private global::System.Int16 _nume_leitura_concentrador;
        partial void Onnume_leitura_concentradorChanging(global::System.Int16 value);
        partial void Onnume_leitura_concentradorChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rfid_abastecimento
        {
            get
            {
                return _nume_rfid_abastecimento;
            }
            set
            {
                this.Onnume_rfid_abastecimentoChanging(value);
                this.ReportPropertyChanging("nume_rfid_abastecimento");
                _nume_rfid_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rfid_abastecimento");
                this.ReportPropertyChanged("nume_rfid_abastecimento");
                this.Onnume_rfid_abastecimentoChanged();
            }
        }
        private global::System.String _nume_rfid_abastecimento;
        partial void Onnume_rfid_abastecimentoChanging(global::System.String value);
        partial void Onnume_rfid_abastecimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abastecimento
        {
            get
            {
                return _data_abastecimento;
            }
            set
            {
                this.Ondata_abastecimentoChanging(value);
                this.ReportPropertyChanging("data_abastecimento");
                _data_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_abastecimento");
                this.ReportPropertyChanged("data_abastecimento");
                this.Ondata_abastecimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_abastecimento;
        partial void Ondata_abastecimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_abastecimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_abastecimento
        {
            get
            {
                return _hora_abastecimento;
            }
            set
            {
                this.Onhora_abastecimentoChanging(value);
                this.ReportPropertyChanging("hora_abastecimento");
                _hora_abastecimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_abastecimento");
                this.ReportPropertyChanged("hora_abastecimento");
                this.Onhora_abastecimentoChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_abastecimento;
        partial void Onhora_abastecimentoChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_abastecimentoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                this.Oncodi_bomba_combustivelChanging(value);
                this.ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                this.ReportPropertyChanged("codi_bomba_combustivel");
                this.Oncodi_bomba_combustivelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                this.Oncodi_funcionarioChanging(value);
                this.ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                this.ReportPropertyChanged("codi_funcionario");
                this.Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_litros
        {
            get
            {
                return _qtde_litros;
            }
            set
            {
                this.Onqtde_litrosChanging(value);
                this.ReportPropertyChanging("qtde_litros");
                _qtde_litros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_litros");
                this.ReportPropertyChanged("qtde_litros");
                this.Onqtde_litrosChanged();
            }
        }
        private global::System.Decimal _qtde_litros;
        partial void Onqtde_litrosChanging(global::System.Decimal value);
        partial void Onqtde_litrosChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                this.Onprec_unitarioChanging(value);
                this.ReportPropertyChanging("prec_unitario");
                _prec_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario");
                this.ReportPropertyChanged("prec_unitario");
                this.Onprec_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_unitario;
        partial void Onprec_unitarioChanging(global::System.Decimal value);
        partial void Onprec_unitarioChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                this.Onvalo_totalChanging(value);
                this.ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
                this.Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_encerrante_bico
        {
            get
            {
                return _qtde_encerrante_bico;
            }
            set
            {
                this.Onqtde_encerrante_bicoChanging(value);
                this.ReportPropertyChanging("qtde_encerrante_bico");
                _qtde_encerrante_bico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_encerrante_bico");
                this.ReportPropertyChanged("qtde_encerrante_bico");
                this.Onqtde_encerrante_bicoChanged();
            }
        }
        private global::System.Decimal _qtde_encerrante_bico;
        partial void Onqtde_encerrante_bicoChanging(global::System.Decimal value);
        partial void Onqtde_encerrante_bicoChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                this.Oncodi_vendaChanging(value);
                this.ReportPropertyChanging("codi_venda");
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
                this.Oncodi_vendaChanged();
            }
        }
        private global::System.Int32 _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Int32 value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_litros_venda
        {
            get
            {
                return _qtde_litros_venda;
            }
            set
            {
                this.Onqtde_litros_vendaChanging(value);
                this.ReportPropertyChanging("qtde_litros_venda");
                _qtde_litros_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_litros_venda");
                this.ReportPropertyChanged("qtde_litros_venda");
                this.Onqtde_litros_vendaChanged();
            }
        }
        private global::System.Decimal _qtde_litros_venda;
        partial void Onqtde_litros_vendaChanging(global::System.Decimal value);
        partial void Onqtde_litros_vendaChanged();

        #endregion

    }
    
    /// <summary>
    /// Não há uma descrição da tabela disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_mapa_bomba")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_mapa_bomba : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Crie um objeto ralritor_mapa_bomba novo.
        /// </summary>
        /// <param name="codi_mapa_bomba">Valor inicial da propriedade codi_mapa_bomba.</param>
        /// <param name="valo_total_saida">Valor inicial da propriedade valo_total_saida.</param>
        public static ralritor_mapa_bomba Createsupra_mapa_bomba(global::System.Int32 codi_mapa_bomba, global::System.Decimal valo_total_saida)
        {
            ralritor_mapa_bomba ralritor_mapa_bomba = new ralritor_mapa_bomba();
            ralritor_mapa_bomba.codi_mapa_bomba = codi_mapa_bomba;
            ralritor_mapa_bomba.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba;
        }
        #region propriedades do Primitive
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_mapa_bomba
        {
            get
            {
                return _codi_mapa_bomba;
            }
            set
            {
                if (_codi_mapa_bomba != value)
                {
                    this.Oncodi_mapa_bombaChanging(value);
                    this.ReportPropertyChanging("codi_mapa_bomba");
                    _codi_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                    this.ReportPropertyChanged("codi_mapa_bomba");
                    this.Oncodi_mapa_bombaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mapa_bomba;
        partial void Oncodi_mapa_bombaChanging(global::System.Int32 value);
        partial void Oncodi_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                this.Oncodi_banco_caixaChanging(value);
                this.ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
                this.Oncodi_banco_caixaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                this.Oncodi_caixa_diario_controleChanging(value);
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
                this.Oncodi_caixa_diario_controleChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_mapa_bomba
        {
            get
            {
                return _data_mapa_bomba;
            }
            set
            {
                this.Ondata_mapa_bombaChanging(value);
                this.ReportPropertyChanging("data_mapa_bomba");
                _data_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_mapa_bomba");
                this.ReportPropertyChanged("data_mapa_bomba");
                this.Ondata_mapa_bombaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_mapa_bomba;
        partial void Ondata_mapa_bombaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_saida
        {
            get
            {
                return _valo_total_saida;
            }
            set
            {
                this.Onvalo_total_saidaChanging(value);
                this.ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_saida");
                this.ReportPropertyChanged("valo_total_saida");
                this.Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();
    
        /// <summary>
        /// Não há uma descrição da tabela disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_mapa_bomba
        {
            get
            {
                return _obse_mapa_bomba;
            }
            set
            {
                this.Onobse_mapa_bombaChanging(value);
                this.ReportPropertyChanging("obse_mapa_bomba");
                _obse_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_mapa_bomba");
                this.ReportPropertyChanged("obse_mapa_bomba");
                this.Onobse_mapa_bombaChanged();
            }
        }
        private global::System.String _obse_mapa_bomba;
        partial void Onobse_mapa_bombaChanging(global::System.String value);
        partial void Onobse_mapa_bombaChanged();

        #endregion

    }
    #endregion

}
