using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_licenca_software")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_licenca_software : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_licenca_software.
        /// </summary>
        /// <param name="codi_licenca_software">Valor inicial da propriedade codi_licenca_software.</param>
        /// <param name="maxi_multi_empresa">Valor inicial da propriedade maxi_multi_empresa.</param>
        /// <param name="maxi_acesso_simultaneo">Valor inicial da propriedade maxi_acesso_simultaneo.</param>
        /// <param name="data_dia_renovacao">Valor inicial da propriedade data_dia_renovacao.</param>
        /// <param name="data_mes_renovacao">Valor inicial da propriedade data_mes_renovacao.</param>
        /// <param name="qtde_dias_tolerancia">Valor inicial da propriedade qtde_dias_tolerancia.</param>
        public static sistema_licenca_software Createsistema_licenca_software(global::System.Int16 codi_licenca_software, global::System.Int16 maxi_multi_empresa, global::System.Int16 maxi_acesso_simultaneo, global::System.SByte data_dia_renovacao, global::System.SByte data_mes_renovacao, global::System.SByte qtde_dias_tolerancia)
        {
            sistema_licenca_software sistema_licenca_software = new sistema_licenca_software();
            sistema_licenca_software.codi_licenca_software = codi_licenca_software;
            sistema_licenca_software.maxi_multi_empresa = maxi_multi_empresa;
            sistema_licenca_software.maxi_acesso_simultaneo = maxi_acesso_simultaneo;
            sistema_licenca_software.data_dia_renovacao = data_dia_renovacao;
            sistema_licenca_software.data_mes_renovacao = data_mes_renovacao;
            sistema_licenca_software.qtde_dias_tolerancia = qtde_dias_tolerancia;
            return sistema_licenca_software;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_licenca_software
        {
            get
            {
                return _codi_licenca_software;
            }
            set
            {
                if (_codi_licenca_software != value)
                {
                    Oncodi_licenca_softwareChanging(value);
                    ReportPropertyChanging("codi_licenca_software");
                    _codi_licenca_software = StructuralObject.SetValidValue(value, "codi_licenca_software");
                    ReportPropertyChanged("codi_licenca_software");
                    Oncodi_licenca_softwareChanged();
                }
            }
        }
        private global::System.Int16 _codi_licenca_software;
        partial void Oncodi_licenca_softwareChanging(global::System.Int16 value);
        partial void Oncodi_licenca_softwareChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_software
        {
            get
            {
                return _codi_software;
            }
            set
            {
                Oncodi_softwareChanging(value);
                ReportPropertyChanging("codi_software");
                _codi_software = StructuralObject.SetValidValue(value, "codi_software");
                ReportPropertyChanged("codi_software");
                Oncodi_softwareChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_software;
        partial void Oncodi_softwareChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_softwareChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string info_local_instalacao
        {
            get
            {
                return _info_local_instalacao;
            }
            set
            {
                Oninfo_local_instalacaoChanging(value);
                ReportPropertyChanging("info_local_instalacao");
                _info_local_instalacao = StructuralObject.SetValidValue(value, true, "info_local_instalacao");
                ReportPropertyChanged("info_local_instalacao");
                Oninfo_local_instalacaoChanged();
            }
        }
        private string _info_local_instalacao;
        partial void Oninfo_local_instalacaoChanging(string value);
        partial void Oninfo_local_instalacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_instalacao
        {
            get
            {
                return _data_instalacao;
            }
            set
            {
                Ondata_instalacaoChanging(value);
                ReportPropertyChanging("data_instalacao");
                _data_instalacao = StructuralObject.SetValidValue(value, "data_instalacao");
                ReportPropertyChanged("data_instalacao");
                Ondata_instalacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_instalacao;
        partial void Ondata_instalacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_instalacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_banco_atual
        {
            get
            {
                return _nome_banco_atual;
            }
            set
            {
                Onnome_banco_atualChanging(value);
                ReportPropertyChanging("nome_banco_atual");
                _nome_banco_atual = StructuralObject.SetValidValue(value, true, "nome_banco_atual");
                ReportPropertyChanged("nome_banco_atual");
                Onnome_banco_atualChanged();
            }
        }
        private string _nome_banco_atual;
        partial void Onnome_banco_atualChanging(string value);
        partial void Onnome_banco_atualChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 maxi_multi_empresa
        {
            get
            {
                return _maxi_multi_empresa;
            }
            set
            {
                Onmaxi_multi_empresaChanging(value);
                ReportPropertyChanging("maxi_multi_empresa");
                _maxi_multi_empresa = StructuralObject.SetValidValue(value, "maxi_multi_empresa");
                ReportPropertyChanged("maxi_multi_empresa");
                Onmaxi_multi_empresaChanged();
            }
        }
        private global::System.Int16 _maxi_multi_empresa;
        partial void Onmaxi_multi_empresaChanging(global::System.Int16 value);
        partial void Onmaxi_multi_empresaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tipo_licenca
        {
            get
            {
                return _tipo_licenca;
            }
            set
            {
                Ontipo_licencaChanging(value);
                ReportPropertyChanging("tipo_licenca");
                _tipo_licenca = StructuralObject.SetValidValue(value, true, "tipo_licenca");
                ReportPropertyChanged("tipo_licenca");
                Ontipo_licencaChanged();
            }
        }
        private string _tipo_licenca;
        partial void Ontipo_licencaChanging(string value);
        partial void Ontipo_licencaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 maxi_acesso_simultaneo
        {
            get
            {
                return _maxi_acesso_simultaneo;
            }
            set
            {
                Onmaxi_acesso_simultaneoChanging(value);
                ReportPropertyChanging("maxi_acesso_simultaneo");
                _maxi_acesso_simultaneo = StructuralObject.SetValidValue(value, "maxi_acesso_simultaneo");
                ReportPropertyChanged("maxi_acesso_simultaneo");
                Onmaxi_acesso_simultaneoChanged();
            }
        }
        private global::System.Int16 _maxi_acesso_simultaneo;
        partial void Onmaxi_acesso_simultaneoChanging(global::System.Int16 value);
        partial void Onmaxi_acesso_simultaneoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte data_dia_renovacao
        {
            get
            {
                return _data_dia_renovacao;
            }
            set
            {
                Ondata_dia_renovacaoChanging(value);
                ReportPropertyChanging("data_dia_renovacao");
                _data_dia_renovacao = StructuralObject.SetValidValue(value, "data_dia_renovacao");
                ReportPropertyChanged("data_dia_renovacao");
                Ondata_dia_renovacaoChanged();
            }
        }
        private global::System.SByte _data_dia_renovacao;
        partial void Ondata_dia_renovacaoChanging(global::System.SByte value);
        partial void Ondata_dia_renovacaoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte data_mes_renovacao
        {
            get
            {
                return _data_mes_renovacao;
            }
            set
            {
                Ondata_mes_renovacaoChanging(value);
                ReportPropertyChanging("data_mes_renovacao");
                _data_mes_renovacao = StructuralObject.SetValidValue(value, "data_mes_renovacao");
                ReportPropertyChanged("data_mes_renovacao");
                Ondata_mes_renovacaoChanged();
            }
        }
        private global::System.SByte _data_mes_renovacao;
        partial void Ondata_mes_renovacaoChanging(global::System.SByte value);
        partial void Ondata_mes_renovacaoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte qtde_dias_tolerancia
        {
            get
            {
                return _qtde_dias_tolerancia;
            }
            set
            {
                Onqtde_dias_toleranciaChanging(value);
                ReportPropertyChanging("qtde_dias_tolerancia");
                _qtde_dias_tolerancia = StructuralObject.SetValidValue(value, "qtde_dias_tolerancia");
                ReportPropertyChanged("qtde_dias_tolerancia");
                Onqtde_dias_toleranciaChanged();
            }
        }
        private global::System.SByte _qtde_dias_tolerancia;
        partial void Onqtde_dias_toleranciaChanging(global::System.SByte value);
        partial void Onqtde_dias_toleranciaChanged();
    
        #endregion
        #region Propriedades de Navegação
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao")]
        public EntityCollection<sistema_licenca_liberacao> sistema_licenca_liberacao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<sistema_licenca_liberacao>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<sistema_licenca_liberacao>("DalvatecModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao", value);
                }
            }
        }

        #endregion
    }
}
