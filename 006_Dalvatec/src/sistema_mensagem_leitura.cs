using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_mensagem_leitura")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_mensagem_leitura : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_mensagem_leitura.
        /// </summary>
        /// <param name="codi_mensagem_leitura">Valor inicial da propriedade codi_mensagem_leitura.</param>
        public static sistema_mensagem_leitura Createsistema_mensagem_leitura(global::System.Int16 codi_mensagem_leitura)
        {
            sistema_mensagem_leitura sistema_mensagem_leitura = new sistema_mensagem_leitura();
            sistema_mensagem_leitura.codi_mensagem_leitura = codi_mensagem_leitura;
            return sistema_mensagem_leitura;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_mensagem_leitura
        {
            get
            {
                return _codi_mensagem_leitura;
            }
            set
            {
                if (_codi_mensagem_leitura != value)
                {
                    Oncodi_mensagem_leituraChanging(value);
                    ReportPropertyChanging("codi_mensagem_leitura");
                    _codi_mensagem_leitura = StructuralObject.SetValidValue(value, "codi_mensagem_leitura");
                    ReportPropertyChanged("codi_mensagem_leitura");
                    Oncodi_mensagem_leituraChanged();
                }
            }
        }
        private global::System.Int16 _codi_mensagem_leitura;
        partial void Oncodi_mensagem_leituraChanging(global::System.Int16 value);
        partial void Oncodi_mensagem_leituraChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_mensagem
        {
            get
            {
                return _codi_mensagem;
            }
            set
            {
                Oncodi_mensagemChanging(value);
                ReportPropertyChanging("codi_mensagem");
                _codi_mensagem = StructuralObject.SetValidValue(value, "codi_mensagem");
                ReportPropertyChanged("codi_mensagem");
                Oncodi_mensagemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_mensagem;
        partial void Oncodi_mensagemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_mensagemChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string esta_leitura
        {
            get
            {
                return _esta_leitura;
            }
            set
            {
                Onesta_leituraChanging(value);
                ReportPropertyChanging("esta_leitura");
                _esta_leitura = StructuralObject.SetValidValue(value, true, "esta_leitura");
                ReportPropertyChanged("esta_leitura");
                Onesta_leituraChanged();
            }
        }
        private string _esta_leitura;
        partial void Onesta_leituraChanging(string value);
        partial void Onesta_leituraChanged();
    
        #endregion

    }
}
