using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Não há documentação disponível.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pesagem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class frota_pesagem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica de Métodos
        
        /// <summary>
        /// Criar um novo objeto frota_pesagem.
        /// </summary>
        /// <param name="codi_pesagem">Valor inicial da propriedade codi_pesagem.</param>
        /// <param name="peso_bruto_carga">Valor inicial da propriedade peso_bruto_carga.</param>
        /// <param name="peso_tara_veiculo">Valor inicial da propriedade peso_tara_veiculo.</param>
        /// <param name="perc_umidade">Valor inicial da propriedade perc_umidade.</param>
        /// <param name="peso_desconto_umidade">Valor inicial da propriedade peso_desconto_umidade.</param>
        /// <param name="perc_impureza">Valor inicial da propriedade perc_impureza.</param>
        /// <param name="peso_desconto_impureza">Valor inicial da propriedade peso_desconto_impureza.</param>
        /// <param name="perc_avariado">Valor inicial da propriedade perc_avariado.</param>
        /// <param name="peso_desconto_avariado">Valor inicial da propriedade peso_desconto_avariado.</param>
        /// <param name="stat_exclusao">Valor inicial da propriedade stat_exclusao.</param>
        public static frota_pesagem Createfrota_pesagem(int codi_pesagem, int peso_bruto_carga, int peso_tara_veiculo, decimal perc_umidade, int peso_desconto_umidade, decimal perc_impureza, int peso_desconto_impureza, decimal perc_avariado, int peso_desconto_avariado, bool stat_exclusao)
        {
            frota_pesagem frota_pesagem = new frota_pesagem();
            frota_pesagem.codi_pesagem = codi_pesagem;
            frota_pesagem.peso_bruto_carga = peso_bruto_carga;
            frota_pesagem.peso_tara_veiculo = peso_tara_veiculo;
            frota_pesagem.perc_umidade = perc_umidade;
            frota_pesagem.peso_desconto_umidade = peso_desconto_umidade;
            frota_pesagem.perc_impureza = perc_impureza;
            frota_pesagem.peso_desconto_impureza = peso_desconto_impureza;
            frota_pesagem.perc_avariado = perc_avariado;
            frota_pesagem.peso_desconto_avariado = peso_desconto_avariado;
            frota_pesagem.stat_exclusao = stat_exclusao;
            return frota_pesagem;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_pesagem
        {
            get
            {
                return _codi_pesagem;
            }
            set
            {
                if (_codi_pesagem != value)
                {
                    this.Oncodi_pesagemChanging(value);
                    this.ReportPropertyChanging("codi_pesagem");
                    _codi_pesagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pesagem");
                    this.ReportPropertyChanged("codi_pesagem");
                    this.Oncodi_pesagemChanged();
                }
            }
        }
        private int _codi_pesagem;
        partial void Oncodi_pesagemChanging(int value);
        partial void Oncodi_pesagemChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private global::System.Nullable<short> _codi_transportador;
        partial void Oncodi_transportadorChanging(global::System.Nullable<short> value);
        partial void Oncodi_transportadorChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                this.Oncodi_especieChanging(value);
                this.ReportPropertyChanging("codi_especie");
                _codi_especie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_especie");
                this.ReportPropertyChanged("codi_especie");
                this.Oncodi_especieChanged();
            }
        }
        private global::System.Nullable<short> _codi_especie;
        partial void Oncodi_especieChanging(global::System.Nullable<short> value);
        partial void Oncodi_especieChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_usuario
        {
            get
            {
                return _nome_usuario;
            }
            set
            {
                this.Onnome_usuarioChanging(value);
                this.ReportPropertyChanging("nome_usuario");
                _nome_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario");
                this.ReportPropertyChanged("nome_usuario");
                this.Onnome_usuarioChanged();
            }
        }
        private string _nome_usuario;
        partial void Onnome_usuarioChanging(string value);
        partial void Onnome_usuarioChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_operacao
        {
            get
            {
                return _desc_operacao;
            }
            set
            {
                this.Ondesc_operacaoChanging(value);
                this.ReportPropertyChanging("desc_operacao");
                _desc_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_operacao");
                this.ReportPropertyChanged("desc_operacao");
                this.Ondesc_operacaoChanged();
            }
        }
        private string _desc_operacao;
        partial void Ondesc_operacaoChanging(string value);
        partial void Ondesc_operacaoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string orig_carga
        {
            get
            {
                return _orig_carga;
            }
            set
            {
                this.Onorig_cargaChanging(value);
                this.ReportPropertyChanging("orig_carga");
                _orig_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_carga");
                this.ReportPropertyChanged("orig_carga");
                this.Onorig_cargaChanged();
            }
        }
        private string _orig_carga;
        partial void Onorig_cargaChanging(string value);
        partial void Onorig_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string dest_carga
        {
            get
            {
                return _dest_carga;
            }
            set
            {
                this.Ondest_cargaChanging(value);
                this.ReportPropertyChanging("dest_carga");
                _dest_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "dest_carga");
                this.ReportPropertyChanged("dest_carga");
                this.Ondest_cargaChanged();
            }
        }
        private string _dest_carga;
        partial void Ondest_cargaChanging(string value);
        partial void Ondest_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                this.Ondesc_produtoChanging(value);
                this.ReportPropertyChanging("desc_produto");
                _desc_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto");
                this.ReportPropertyChanged("desc_produto");
                this.Ondesc_produtoChanged();
            }
        }
        private string _desc_produto;
        partial void Ondesc_produtoChanging(string value);
        partial void Ondesc_produtoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_entrada
        {
            get
            {
                return _data_hora_entrada;
            }
            set
            {
                this.Ondata_hora_entradaChanging(value);
                this.ReportPropertyChanging("data_hora_entrada");
                _data_hora_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_entrada");
                this.ReportPropertyChanged("data_hora_entrada");
                this.Ondata_hora_entradaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_entrada;
        partial void Ondata_hora_entradaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_entradaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_saida
        {
            get
            {
                return _data_hora_saida;
            }
            set
            {
                this.Ondata_hora_saidaChanging(value);
                this.ReportPropertyChanging("data_hora_saida");
                _data_hora_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_saida");
                this.ReportPropertyChanged("data_hora_saida");
                this.Ondata_hora_saidaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_saida;
        partial void Ondata_hora_saidaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_saidaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_bruto_carga
        {
            get
            {
                return _peso_bruto_carga;
            }
            set
            {
                this.Onpeso_bruto_cargaChanging(value);
                this.ReportPropertyChanging("peso_bruto_carga");
                _peso_bruto_carga = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_bruto_carga");
                this.ReportPropertyChanged("peso_bruto_carga");
                this.Onpeso_bruto_cargaChanged();
            }
        }
        private int _peso_bruto_carga;
        partial void Onpeso_bruto_cargaChanging(int value);
        partial void Onpeso_bruto_cargaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_tara_veiculo
        {
            get
            {
                return _peso_tara_veiculo;
            }
            set
            {
                this.Onpeso_tara_veiculoChanging(value);
                this.ReportPropertyChanging("peso_tara_veiculo");
                _peso_tara_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_tara_veiculo");
                this.ReportPropertyChanged("peso_tara_veiculo");
                this.Onpeso_tara_veiculoChanged();
            }
        }
        private int _peso_tara_veiculo;
        partial void Onpeso_tara_veiculoChanging(int value);
        partial void Onpeso_tara_veiculoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                this.Onperc_umidadeChanging(value);
                this.ReportPropertyChanging("perc_umidade");
                _perc_umidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_umidade");
                this.ReportPropertyChanged("perc_umidade");
                this.Onperc_umidadeChanged();
            }
        }
        private decimal _perc_umidade;
        partial void Onperc_umidadeChanging(decimal value);
        partial void Onperc_umidadeChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_umidade
        {
            get
            {
                return _peso_desconto_umidade;
            }
            set
            {
                this.Onpeso_desconto_umidadeChanging(value);
                this.ReportPropertyChanging("peso_desconto_umidade");
                _peso_desconto_umidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                this.ReportPropertyChanged("peso_desconto_umidade");
                this.Onpeso_desconto_umidadeChanged();
            }
        }
        private int _peso_desconto_umidade;
        partial void Onpeso_desconto_umidadeChanging(int value);
        partial void Onpeso_desconto_umidadeChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                this.Onperc_impurezaChanging(value);
                this.ReportPropertyChanging("perc_impureza");
                _perc_impureza = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_impureza");
                this.ReportPropertyChanged("perc_impureza");
                this.Onperc_impurezaChanged();
            }
        }
        private decimal _perc_impureza;
        partial void Onperc_impurezaChanging(decimal value);
        partial void Onperc_impurezaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_impureza
        {
            get
            {
                return _peso_desconto_impureza;
            }
            set
            {
                this.Onpeso_desconto_impurezaChanging(value);
                this.ReportPropertyChanging("peso_desconto_impureza");
                _peso_desconto_impureza = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                this.ReportPropertyChanged("peso_desconto_impureza");
                this.Onpeso_desconto_impurezaChanged();
            }
        }
        private int _peso_desconto_impureza;
        partial void Onpeso_desconto_impurezaChanging(int value);
        partial void Onpeso_desconto_impurezaChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                this.Onperc_avariadoChanging(value);
                this.ReportPropertyChanging("perc_avariado");
                _perc_avariado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_avariado");
                this.ReportPropertyChanged("perc_avariado");
                this.Onperc_avariadoChanged();
            }
        }
        private decimal _perc_avariado;
        partial void Onperc_avariadoChanging(decimal value);
        partial void Onperc_avariadoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int peso_desconto_avariado
        {
            get
            {
                return _peso_desconto_avariado;
            }
            set
            {
                this.Onpeso_desconto_avariadoChanging(value);
                this.ReportPropertyChanging("peso_desconto_avariado");
                _peso_desconto_avariado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                this.ReportPropertyChanged("peso_desconto_avariado");
                this.Onpeso_desconto_avariadoChanged();
            }
        }
        private int _peso_desconto_avariado;
        partial void Onpeso_desconto_avariadoChanging(int value);
        partial void Onpeso_desconto_avariadoChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_pesagem
        {
            get
            {
                return _obse_pesagem;
            }
            set
            {
                this.Onobse_pesagemChanging(value);
                this.ReportPropertyChanging("obse_pesagem");
                _obse_pesagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_pesagem");
                this.ReportPropertyChanged("obse_pesagem");
                this.Onobse_pesagemChanged();
            }
        }
        private string _obse_pesagem;
        partial void Onobse_pesagemChanging(string value);
        partial void Onobse_pesagemChanged();
    
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool stat_exclusao
        {
            get
            {
                return _stat_exclusao;
            }
            set
            {
                this.Onstat_exclusaoChanging(value);
                this.ReportPropertyChanging("stat_exclusao");
                _stat_exclusao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_exclusao");
                this.ReportPropertyChanged("stat_exclusao");
                this.Onstat_exclusaoChanged();
            }
        }
        private bool _stat_exclusao;
        partial void Onstat_exclusaoChanging(bool value);
        partial void Onstat_exclusaoChanged();

        #endregion
        #region Navigation Properties
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_transportadorfrota_pesagem", "geral_transportador")]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("DalvatecModelo.geral_transportadorfrota_pesagem", "geral_transportador").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("DalvatecModelo.geral_transportadorfrota_pesagem", "geral_transportador").Value = value;
            }
        }
        /// <summary>
        /// Não há documentação disponível.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("DalvatecModelo.geral_transportadorfrota_pesagem", "geral_transportador");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("DalvatecModelo.geral_transportadorfrota_pesagem", "geral_transportador", value);
                }
            }
        }

        #endregion
    }
}
