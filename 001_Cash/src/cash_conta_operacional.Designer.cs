using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_operacional")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_operacional : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_operacional novo.
        /// </summary>
        /// <param name="codi_conta_operacional">Valor inicial da propriedade codi_conta_operacional.</param>
        /// <param name="nume_nivel_quarto">Valor inicial da propriedade nume_nivel_quarto.</param>
        /// <param name="esta_inativo">Valor inicial da propriedade esta_inativo.</param>
        /// <param name="stat_oculta_relatorio_operacional">Valor inicial da propriedade stat_oculta_relatorio_operacional.</param>
        /// <param name="codi_centro_custo_padrao">Valor inicial da propriedade codi_centro_custo_padrao.</param>
        /// <param name="codi_conta_radar">Valor inicial da propriedade codi_conta_radar.</param>
        /// <param name="codi_empresa_radar">Valor inicial da propriedade codi_empresa_radar.</param>
        /// <param name="stat_nao_contabiliza">Valor inicial da propriedade stat_nao_contabiliza.</param>
        public static cash_conta_operacional Createcash_conta_operacional(global::System.Int16 codi_conta_operacional, global::System.Int16 nume_nivel_quarto, global::System.Boolean esta_inativo, global::System.Boolean stat_oculta_relatorio_operacional, global::System.Int16 codi_centro_custo_padrao, global::System.Int32 codi_conta_radar, global::System.Int16 codi_empresa_radar, global::System.Boolean stat_nao_contabiliza)
        {
            cash_conta_operacional cash_conta_operacional = new cash_conta_operacional();
            cash_conta_operacional.codi_conta_operacional = codi_conta_operacional;
            cash_conta_operacional.nume_nivel_quarto = nume_nivel_quarto;
            cash_conta_operacional.esta_inativo = esta_inativo;
            cash_conta_operacional.stat_oculta_relatorio_operacional = stat_oculta_relatorio_operacional;
            cash_conta_operacional.codi_centro_custo_padrao = codi_centro_custo_padrao;
            cash_conta_operacional.codi_conta_radar = codi_conta_radar;
            cash_conta_operacional.codi_empresa_radar = codi_empresa_radar;
            cash_conta_operacional.stat_nao_contabiliza = stat_nao_contabiliza;
            return cash_conta_operacional;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                if (_codi_conta_operacional != value)
                {
                    Oncodi_conta_operacionalChanging(value);
                    ReportPropertyChanging("codi_conta_operacional");
                    _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                    ReportPropertyChanged("codi_conta_operacional");
                    Oncodi_conta_operacionalChanged();
                }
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
        public global::System.String nome_conta_operacional
        {
            get
            {
                return _nome_conta_operacional;
            }
            set
            {
                Onnome_conta_operacionalChanging(value);
                ReportPropertyChanging("nome_conta_operacional");
                _nome_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_conta_operacional");
                ReportPropertyChanged("nome_conta_operacional");
                Onnome_conta_operacionalChanged();
            }
        }
        private global::System.String _nome_conta_operacional;
        partial void Onnome_conta_operacionalChanging(global::System.String value);
        partial void Onnome_conta_operacionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_primeiro
        {
            get
            {
                return _nume_nivel_primeiro;
            }
            set
            {
                Onnume_nivel_primeiroChanging(value);
                ReportPropertyChanging("nume_nivel_primeiro");
                _nume_nivel_primeiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_primeiro");
                ReportPropertyChanged("nume_nivel_primeiro");
                Onnume_nivel_primeiroChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_primeiro;
        partial void Onnume_nivel_primeiroChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_primeiroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_segundo
        {
            get
            {
                return _nume_nivel_segundo;
            }
            set
            {
                Onnume_nivel_segundoChanging(value);
                ReportPropertyChanging("nume_nivel_segundo");
                _nume_nivel_segundo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_segundo");
                ReportPropertyChanged("nume_nivel_segundo");
                Onnume_nivel_segundoChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_segundo;
        partial void Onnume_nivel_segundoChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_segundoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_nivel_terceiro
        {
            get
            {
                return _nume_nivel_terceiro;
            }
            set
            {
                Onnume_nivel_terceiroChanging(value);
                ReportPropertyChanging("nume_nivel_terceiro");
                _nume_nivel_terceiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_terceiro");
                ReportPropertyChanged("nume_nivel_terceiro");
                Onnume_nivel_terceiroChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_nivel_terceiro;
        partial void Onnume_nivel_terceiroChanging(Nullable<global::System.Int16> value);
        partial void Onnume_nivel_terceiroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_nivel_quarto
        {
            get
            {
                return _nume_nivel_quarto;
            }
            set
            {
                Onnume_nivel_quartoChanging(value);
                ReportPropertyChanging("nume_nivel_quarto");
                _nume_nivel_quarto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nivel_quarto");
                ReportPropertyChanged("nume_nivel_quarto");
                Onnume_nivel_quartoChanged();
            }
        }
        private global::System.Int16 _nume_nivel_quarto;
        partial void Onnume_nivel_quartoChanging(global::System.Int16 value);
        partial void Onnume_nivel_quartoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_reduzido
        {
            get
            {
                return _nume_codigo_reduzido;
            }
            set
            {
                Onnume_codigo_reduzidoChanging(value);
                ReportPropertyChanging("nume_codigo_reduzido");
                _nume_codigo_reduzido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_reduzido");
                ReportPropertyChanged("nume_codigo_reduzido");
                Onnume_codigo_reduzidoChanged();
            }
        }
        private global::System.String _nume_codigo_reduzido;
        partial void Onnume_codigo_reduzidoChanging(global::System.String value);
        partial void Onnume_codigo_reduzidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_extendido
        {
            get
            {
                return _nume_codigo_extendido;
            }
            set
            {
                Onnume_codigo_extendidoChanging(value);
                ReportPropertyChanging("nume_codigo_extendido");
                _nume_codigo_extendido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_extendido");
                ReportPropertyChanged("nume_codigo_extendido");
                Onnume_codigo_extendidoChanged();
            }
        }
        private global::System.String _nume_codigo_extendido;
        partial void Onnume_codigo_extendidoChanging(global::System.String value);
        partial void Onnume_codigo_extendidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_natureza_conta
        {
            get
            {
                return _tipo_natureza_conta;
            }
            set
            {
                Ontipo_natureza_contaChanging(value);
                ReportPropertyChanging("tipo_natureza_conta");
                _tipo_natureza_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_natureza_conta");
                ReportPropertyChanged("tipo_natureza_conta");
                Ontipo_natureza_contaChanged();
            }
        }
        private global::System.String _tipo_natureza_conta;
        partial void Ontipo_natureza_contaChanging(global::System.String value);
        partial void Ontipo_natureza_contaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean esta_inativo
        {
            get
            {
                return _esta_inativo;
            }
            set
            {
                Onesta_inativoChanging(value);
                ReportPropertyChanging("esta_inativo");
                _esta_inativo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "esta_inativo");
                ReportPropertyChanged("esta_inativo");
                Onesta_inativoChanged();
            }
        }
        private global::System.Boolean _esta_inativo;
        partial void Onesta_inativoChanging(global::System.Boolean value);
        partial void Onesta_inativoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_oculta_relatorio_operacional
        {
            get
            {
                return _stat_oculta_relatorio_operacional;
            }
            set
            {
                Onstat_oculta_relatorio_operacionalChanging(value);
                ReportPropertyChanging("stat_oculta_relatorio_operacional");
                _stat_oculta_relatorio_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_oculta_relatorio_operacional");
                ReportPropertyChanged("stat_oculta_relatorio_operacional");
                Onstat_oculta_relatorio_operacionalChanged();
            }
        }
        private global::System.Boolean _stat_oculta_relatorio_operacional;
        partial void Onstat_oculta_relatorio_operacionalChanging(global::System.Boolean value);
        partial void Onstat_oculta_relatorio_operacionalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo_padrao
        {
            get
            {
                return _codi_centro_custo_padrao;
            }
            set
            {
                Oncodi_centro_custo_padraoChanging(value);
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
                Oncodi_centro_custo_padraoChanged();
            }
        }
        private global::System.Int16 _codi_centro_custo_padrao;
        partial void Oncodi_centro_custo_padraoChanging(global::System.Int16 value);
        partial void Oncodi_centro_custo_padraoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                Oncodi_conta_radarChanging(value);
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
                Oncodi_conta_radarChanged();
            }
        }
        private global::System.Int32 _codi_conta_radar;
        partial void Oncodi_conta_radarChanging(global::System.Int32 value);
        partial void Oncodi_conta_radarChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_empresa_radar
        {
            get
            {
                return _codi_empresa_radar;
            }
            set
            {
                Oncodi_empresa_radarChanging(value);
                ReportPropertyChanging("codi_empresa_radar");
                _codi_empresa_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa_radar");
                ReportPropertyChanged("codi_empresa_radar");
                Oncodi_empresa_radarChanged();
            }
        }
        private global::System.Int16 _codi_empresa_radar;
        partial void Oncodi_empresa_radarChanging(global::System.Int16 value);
        partial void Oncodi_empresa_radarChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_nao_contabiliza
        {
            get
            {
                return _stat_nao_contabiliza;
            }
            set
            {
                Onstat_nao_contabilizaChanging(value);
                ReportPropertyChanging("stat_nao_contabiliza");
                _stat_nao_contabiliza = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_nao_contabiliza");
                ReportPropertyChanged("stat_nao_contabiliza");
                Onstat_nao_contabilizaChanged();
            }
        }
        private global::System.Boolean _stat_nao_contabiliza;
        partial void Onstat_nao_contabilizaChanging(global::System.Boolean value);
        partial void Onstat_nao_contabilizaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_fixa_variavel
        {
            get
            {
                return _tipo_fixa_variavel;
            }
            set
            {
                Ontipo_fixa_variavelChanging(value);
                ReportPropertyChanging("tipo_fixa_variavel");
                _tipo_fixa_variavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_fixa_variavel");
                ReportPropertyChanged("tipo_fixa_variavel");
                Ontipo_fixa_variavelChanged();
            }
        }
        private global::System.String _tipo_fixa_variavel;
        partial void Ontipo_fixa_variavelChanging(global::System.String value);
        partial void Ontipo_fixa_variavelChanged();

        #endregion
    }
}
