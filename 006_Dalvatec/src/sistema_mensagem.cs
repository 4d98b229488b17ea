using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_mensagem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_mensagem : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_mensagem.
        /// </summary>
        /// <param name="codi_mensagem">Valor inicial da propriedade codi_mensagem.</param>
        public static sistema_mensagem Createsistema_mensagem(global::System.Int16 codi_mensagem)
        {
            sistema_mensagem sistema_mensagem = new sistema_mensagem();
            sistema_mensagem.codi_mensagem = codi_mensagem;
            return sistema_mensagem;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_mensagem
        {
            get
            {
                return _codi_mensagem;
            }
            set
            {
                if (_codi_mensagem != value)
                {
                    Oncodi_mensagemChanging(value);
                    ReportPropertyChanging("codi_mensagem");
                    _codi_mensagem = StructuralObject.SetValidValue(value, "codi_mensagem");
                    ReportPropertyChanged("codi_mensagem");
                    Oncodi_mensagemChanged();
                }
            }
        }
        private global::System.Int16 _codi_mensagem;
        partial void Oncodi_mensagemChanging(global::System.Int16 value);
        partial void Oncodi_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_titulo
        {
            get
            {
                return _text_titulo;
            }
            set
            {
                Ontext_tituloChanging(value);
                ReportPropertyChanging("text_titulo");
                _text_titulo = StructuralObject.SetValidValue(value, true, "text_titulo");
                ReportPropertyChanged("text_titulo");
                Ontext_tituloChanged();
            }
        }
        private string _text_titulo;
        partial void Ontext_tituloChanging(string value);
        partial void Ontext_tituloChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_descricao
        {
            get
            {
                return _text_descricao;
            }
            set
            {
                Ontext_descricaoChanging(value);
                ReportPropertyChanging("text_descricao");
                _text_descricao = StructuralObject.SetValidValue(value, true, "text_descricao");
                ReportPropertyChanged("text_descricao");
                Ontext_descricaoChanged();
            }
        }
        private string _text_descricao;
        partial void Ontext_descricaoChanging(string value);
        partial void Ontext_descricaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_mensagem
        {
            get
            {
                return _tipo_mensagem;
            }
            set
            {
                Ontipo_mensagemChanging(value);
                ReportPropertyChanging("tipo_mensagem");
                _tipo_mensagem = StructuralObject.SetValidValue(value, true, "tipo_mensagem");
                ReportPropertyChanged("tipo_mensagem");
                Ontipo_mensagemChanged();
            }
        }
        private string _tipo_mensagem;
        partial void Ontipo_mensagemChanging(string value);
        partial void Ontipo_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string acao_mensagem
        {
            get
            {
                return _acao_mensagem;
            }
            set
            {
                Onacao_mensagemChanging(value);
                ReportPropertyChanging("acao_mensagem");
                _acao_mensagem = StructuralObject.SetValidValue(value, true, "acao_mensagem");
                ReportPropertyChanged("acao_mensagem");
                Onacao_mensagemChanged();
            }
        }
        private string _acao_mensagem;
        partial void Onacao_mensagemChanging(string value);
        partial void Onacao_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_mensagem
        {
            get
            {
                return _data_mensagem;
            }
            set
            {
                Ondata_mensagemChanging(value);
                ReportPropertyChanging("data_mensagem");
                _data_mensagem = StructuralObject.SetValidValue(value, "data_mensagem");
                ReportPropertyChanged("data_mensagem");
                Ondata_mensagemChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_mensagem;
        partial void Ondata_mensagemChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_mensagemChanged();
    
        #endregion

    }
}
