using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_licenca_liberacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_licenca_liberacao : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_licenca_liberacao.
        /// </summary>
        /// <param name="codi_licenca_liberacao">Valor inicial da propriedade codi_licenca_liberacao.</param>
        public static sistema_licenca_liberacao Createsistema_licenca_liberacao(global::System.Int16 codi_licenca_liberacao)
        {
            sistema_licenca_liberacao sistema_licenca_liberacao = new sistema_licenca_liberacao();
            sistema_licenca_liberacao.codi_licenca_liberacao = codi_licenca_liberacao;
            return sistema_licenca_liberacao;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_licenca_liberacao
        {
            get
            {
                return _codi_licenca_liberacao;
            }
            set
            {
                if (_codi_licenca_liberacao != value)
                {
                    Onscodi_licenca_liberacaoChanging(value);
                    ReportPropertyChanging("codi_licenca_liberacao");
                    _codi_licenca_liberacao = StructuralObject.SetValidValue(value, "codi_licenca_liberacao");
                    ReportPropertyChanged("codi_licenca_liberacao");
                    Onscodi_licenca_liberacaoChanged();
                }
            }
        }
        private global::System.Int16 _codi_licenca_liberacao;
        partial void Onscodi_licenca_liberacaoChanging(global::System.Int16 value);
        partial void Onscodi_licenca_liberacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_licenca_software
        {
            get
            {
                return _codi_licenca_software;
            }
            set
            {
                Oncodi_licenca_softwareChanging(value);
                ReportPropertyChanging("codi_licenca_software");
                _codi_licenca_software = StructuralObject.SetValidValue(value, "codi_licenca_software");
                ReportPropertyChanged("codi_licenca_software");
                Oncodi_licenca_softwareChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_licenca_software;
        partial void Oncodi_licenca_softwareChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_licenca_softwareChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_emissao_licenca
        {
            get
            {
                return _data_emissao_licenca;
            }
            set
            {
                Ondata_emissao_licencaChanging(value);
                ReportPropertyChanging("data_emissao_licenca");
                _data_emissao_licenca = StructuralObject.SetValidValue(value, "data_emissao_licenca");
                ReportPropertyChanged("data_emissao_licenca");
                Ondata_emissao_licencaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao_licenca;
        partial void Ondata_emissao_licencaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_emissao_licencaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_validade_licenca
        {
            get
            {
                return _data_validade_licenca;
            }
            set
            {
                Ondata_validade_licencaChanging(value);
                ReportPropertyChanging("data_validade_licenca");
                _data_validade_licenca = StructuralObject.SetValidValue(value, "data_validade_licenca");
                ReportPropertyChanged("data_validade_licenca");
                Ondata_validade_licencaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_validade_licenca;
        partial void Ondata_validade_licencaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_validade_licencaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_usuario_emissao
        {
            get
            {
                return _nome_usuario_emissao;
            }
            set
            {
                Onnome_usuario_emissaoChanging(value);
                ReportPropertyChanging("nome_usuario_emissao");
                _nome_usuario_emissao = StructuralObject.SetValidValue(value, true, "nome_usuario_emissao");
                ReportPropertyChanged("nome_usuario_emissao");
                Onnome_usuario_emissaoChanged();
            }
        }
        private string _nome_usuario_emissao;
        partial void Onnome_usuario_emissaoChanging(string value);
        partial void Onnome_usuario_emissaoChanged();
    
        #endregion
        #region Propriedades de Navegação
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software")]
        public sistema_licenca_software sistema_licenca_software
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software").Value = value;
            }
        }
        /// <summary>
        /// Não use este método. Somente para serialização.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_licenca_software> sistema_licenca_softwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_licenca_software>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software", value);
                }
            }
        }

        #endregion
    }
}
