using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_usuario_banco_caixa_permissao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_usuario_banco_caixa_permissao : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto sistema_usuario_banco_caixa_permissao.
        /// </summary>
        /// <param name="codi_usuario_banco_caixa_permissao">Valor inicial da propriedade codi_usuario_banco_caixa_permissao.</param>
        public static sistema_usuario_banco_caixa_permissao Createsistema_usuario_banco_caixa_permissao(global::System.Int32 codi_usuario_banco_caixa_permissao)
        {
            sistema_usuario_banco_caixa_permissao sistema_usuario_banco_caixa_permissao = new sistema_usuario_banco_caixa_permissao();
            sistema_usuario_banco_caixa_permissao.codi_usuario_banco_caixa_permissao = codi_usuario_banco_caixa_permissao;
            return sistema_usuario_banco_caixa_permissao;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_usuario_banco_caixa_permissao
        {
            get
            {
                return _codi_usuario_banco_caixa_permissao;
            }
            set
            {
                if (_codi_usuario_banco_caixa_permissao != value)
                {
                    Oncodi_usuario_banco_caixa_permissaoChanging(value);
                    ReportPropertyChanging("codi_usuario_banco_caixa_permissao");
                    _codi_usuario_banco_caixa_permissao = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_usuario_banco_caixa_permissao");
                    Oncodi_usuario_banco_caixa_permissaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_usuario_banco_caixa_permissao;
        partial void Oncodi_usuario_banco_caixa_permissaoChanging(global::System.Int32 value);
        partial void Oncodi_usuario_banco_caixa_permissaoChanged();

        #endregion
    }
}
