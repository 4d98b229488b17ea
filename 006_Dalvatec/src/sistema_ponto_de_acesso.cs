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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_ponto_de_acesso")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_ponto_de_acesso : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto sistema_ponto_de_acesso.
        /// </summary>
        /// <param name="codi_ponto_de_acesso">Valor inicial da propriedade codi_ponto_de_acesso.</param>
        public static sistema_ponto_de_acesso Createsistema_ponto_de_acesso(global::System.Int16 codi_ponto_de_acesso)
        {
            sistema_ponto_de_acesso sistema_ponto_de_acesso = new sistema_ponto_de_acesso();
            sistema_ponto_de_acesso.codi_ponto_de_acesso = codi_ponto_de_acesso;
            return sistema_ponto_de_acesso;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                if (_codi_ponto_de_acesso != value)
                {
                    Oncodi_ponto_de_acessoChanging(value);
                    ReportPropertyChanging("codi_ponto_de_acesso");
                    _codi_ponto_de_acesso = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_ponto_de_acesso");
                    Oncodi_ponto_de_acessoChanged();
                }
            }
        }
        private global::System.Int16 _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Int16 value);
        partial void Oncodi_ponto_de_acessoChanged();

        #endregion
    }
}
