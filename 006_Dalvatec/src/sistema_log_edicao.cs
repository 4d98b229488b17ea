using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_log_edicao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_log_edicao : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_log_edicao.
        /// </summary>
        /// <param name="codi_log_edicao">Valor inicial da propriedade codi_log_edicao.</param>
        public static sistema_log_edicao Createsistema_log_edicao(global::System.Int32 codi_log_edicao)
        {
            sistema_log_edicao sistema_log_edicao = new sistema_log_edicao();
            sistema_log_edicao.codi_log_edicao = codi_log_edicao;
            return sistema_log_edicao;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_log_edicao
        {
            get
            {
                return _codi_log_edicao;
            }
            set
            {
                if (_codi_log_edicao != value)
                {
                    Oncodi_log_edicaoChanging(value);
                    ReportPropertyChanging("codi_log_edicao");
                    _codi_log_edicao = StructuralObject.SetValidValue(value, "codi_log_edicao");
                    ReportPropertyChanged("codi_log_edicao");
                    Oncodi_log_edicaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_log_edicao;
        partial void Oncodi_log_edicaoChanging(global::System.Int32 value);
        partial void Oncodi_log_edicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_tabela_alterada
        {
            get
            {
                return _nome_tabela_alterada;
            }
            set
            {
                Onnome_tabela_alteradaChanging(value);
                ReportPropertyChanging("nome_tabela_alterada");
                _nome_tabela_alterada = StructuralObject.SetValidValue(value, true, "nome_tabela_alterada");
                ReportPropertyChanged("nome_tabela_alterada");
                Onnome_tabela_alteradaChanged();
            }
        }
        private string _nome_tabela_alterada;
        partial void Onnome_tabela_alteradaChanging(string value);
        partial void Onnome_tabela_alteradaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_campo_alterado
        {
            get
            {
                return _nome_campo_alterado;
            }
            set
            {
                Onnome_campo_alteradoChanging(value);
                ReportPropertyChanging("nome_campo_alterado");
                _nome_campo_alterado = StructuralObject.SetValidValue(value, true, "nome_campo_alterado");
                ReportPropertyChanged("nome_campo_alterado");
                Onnome_campo_alteradoChanged();
            }
        }
        private string _nome_campo_alterado;
        partial void Onnome_campo_alteradoChanging(string value);
        partial void Onnome_campo_alteradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_registro_alterado
        {
            get
            {
                return _codi_registro_alterado;
            }
            set
            {
                Oncodi_registro_alteradoChanging(value);
                ReportPropertyChanging("codi_registro_alterado");
                _codi_registro_alterado = StructuralObject.SetValidValue(value, "codi_registro_alterado");
                ReportPropertyChanged("codi_registro_alterado");
                Oncodi_registro_alteradoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_registro_alterado;
        partial void Oncodi_registro_alteradoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_registro_alteradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_valor_novo
        {
            get
            {
                return _text_valor_novo;
            }
            set
            {
                Ontext_valor_novoChanging(value);
                ReportPropertyChanging("text_valor_novo");
                _text_valor_novo = StructuralObject.SetValidValue(value, true, "text_valor_novo");
                ReportPropertyChanged("text_valor_novo");
                Ontext_valor_novoChanged();
            }
        }
        private string _text_valor_novo;
        partial void Ontext_valor_novoChanging(string value);
        partial void Ontext_valor_novoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_edicao
        {
            get
            {
                return _data_hora_edicao;
            }
            set
            {
                Ondata_hora_edicaoChanging(value);
                ReportPropertyChanging("data_hora_edicao");
                _data_hora_edicao = StructuralObject.SetValidValue(value, "data_hora_edicao");
                ReportPropertyChanged("data_hora_edicao");
                Ondata_hora_edicaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_edicao;
        partial void Ondata_hora_edicaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_edicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_acesso
        {
            get
            {
                return _codi_ponto_acesso;
            }
            set
            {
                Oncodi_ponto_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_acesso");
                _codi_ponto_acesso = StructuralObject.SetValidValue(value, "codi_ponto_acesso");
                ReportPropertyChanged("codi_ponto_acesso");
                Oncodi_ponto_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_acesso;
        partial void Oncodi_ponto_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_acessoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string orig_operacao
        {
            get
            {
                return _orig_operacao;
            }
            set
            {
                Onorig_operacaoChanging(value);
                ReportPropertyChanging("orig_operacao");
                _orig_operacao = StructuralObject.SetValidValue(value, true, "orig_operacao");
                ReportPropertyChanged("orig_operacao");
                Onorig_operacaoChanged();
            }
        }
        private string _orig_operacao;
        partial void Onorig_operacaoChanging(string value);
        partial void Onorig_operacaoChanged();
    
        #endregion

    }
}
