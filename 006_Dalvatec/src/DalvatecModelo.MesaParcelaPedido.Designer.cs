using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="gourmet_mesa_controle_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class gourmet_mesa_controle_parcela : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new gourmet_mesa_controle_parcela object.
        /// </summary>
        /// <param name="codi_mesa_controle_parcela">Initial value of the codi_mesa_controle_parcela property.</param>
        public static gourmet_mesa_controle_parcela Creategourmet_mesa_controle_parcela(global::System.Int32 codi_mesa_controle_parcela)
        {
            gourmet_mesa_controle_parcela gourmet_mesa_controle_parcela = new gourmet_mesa_controle_parcela();
            gourmet_mesa_controle_parcela.codi_mesa_controle_parcela = codi_mesa_controle_parcela;
            return gourmet_mesa_controle_parcela;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mesa_controle_parcela
        {
            get
            {
                return _codi_mesa_controle_parcela;
            }
            set
            {
                if (_codi_mesa_controle_parcela != value)
                {
                    OncodimesacontroleparcelaChanging(value);
                    ReportPropertyChanging("codi_mesa_controle_parcela");
                    _codi_mesa_controle_parcela = StructuralObject.SetValidValue(value, "codi_mesa_controle_parcela");
                    ReportPropertyChanged("codi_mesa_controle_parcela");
                    OncodimesacontroleparcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mesa_controle_parcela;
        partial void OncodimesacontroleparcelaChanging(global::System.Int32 value);
        partial void OncodimesacontroleparcelaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mesa_controle
        {
            get
            {
                return _codi_mesa_controle;
            }
            set
            {
                Oncodimesacontrole_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_mesa_controle");
                _codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                ReportPropertyChanged("codi_mesa_controle");
                Oncodimesacontrole_Changed_PartialMethod();
            }
        }

        private Nullable<global::System.Int32> _codi_mesa_controle;
        

        partial void Oncodimesacontrole_Changing_PartialMethod(Nullable<global::System.Int32> value);
        partial void Oncodimesacontrole_Changed_PartialMethod();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }

        private Nullable<global::System.Int16> _nume_parcela;

        partial void Onnume_parcelaChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                OnvaloparcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                OnvaloparcelaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_parcela;
        partial void OnvaloparcelaChanging(Nullable<global::System.Decimal> value);
        partial void OnvaloparcelaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_corrente_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_corrente_Changed_PartialMethod();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente;

        partial void Oncodi_conta_corrente_Changing_PartialMethod(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_corrente_Changed_PartialMethod();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receber_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receber_Changed_PartialMethod();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_receber;

        partial void Oncodi_conta_receber_Changing_PartialMethod(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receber_Changed_PartialMethod();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebido_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebido_Changed_PartialMethod();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_recebido;

        partial void Oncodi_cheque_recebido_Changing_PartialMethod(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebido_Changed_PartialMethod();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_cliente_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_cliente_Changed_PartialMethod();
            }
        }
        private Nullable<global::System.Int16> _codi_cliente;

        partial void Oncodi_cliente_Changing_PartialMethod(Nullable<global::System.Int16> value);
        partial void Oncodi_cliente_Changed_PartialMethod();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_emissao_nfce_auto
        {
            get
            {
                return _stat_emissao_nfce_auto;
            }
            set
            {
                Onstat_emissao_nfce_autoChanging(value);
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
                Onstat_emissao_nfce_autoChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_emissao_nfce_auto;
        partial void Onstat_emissao_nfce_autoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_emissao_nfce_autoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diario_Changing_PartialMethod(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diario_Changed_PartialMethod();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario;

        partial void Oncodi_caixa_diario_Changing_PartialMethod(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_Changed_PartialMethod();
        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="gourmet_pedido_consumo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class gourmet_pedido_consumo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new gourmet_pedido_consumo object.
        /// </summary>
        /// <param name="codi_pedido_consumo">Initial value of the codi_pedido_consumo property.</param>
        public static gourmet_pedido_consumo Creategourmet_pedido_consumo(global::System.Int32 codi_pedido_consumo)
        {
            gourmet_pedido_consumo gourmet_pedido_consumo = new gourmet_pedido_consumo();
            gourmet_pedido_consumo.codi_pedido_consumo = codi_pedido_consumo;
            return gourmet_pedido_consumo;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_consumo
        {
            get
            {
                return _codi_pedido_consumo;
            }
            set
            {
                if (_codi_pedido_consumo != value)
                {
                    Oncodi_pedido_consumoChanging(value);
                    ReportPropertyChanging("codi_pedido_consumo");
                    _codi_pedido_consumo = StructuralObject.SetValidValue(value, "codi_pedido_consumo");
                    ReportPropertyChanged("codi_pedido_consumo");
                    Oncodi_pedido_consumoChanged();
                }
            }
        }
        private global::System.Int32 _codi_pedido_consumo;
        partial void Oncodi_pedido_consumoChanging(global::System.Int32 value);
        partial void Oncodi_pedido_consumoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_pedido
        {
            get
            {
                return _data_pedido;
            }
            set
            {
                Ondata_pedidoChanging(value);
                ReportPropertyChanging("data_pedido");
                _data_pedido = StructuralObject.SetValidValue(value, "data_pedido");
                ReportPropertyChanged("data_pedido");
                Ondata_pedidoChanged();
            }
        }

        private Nullable<global::System.DateTime> _data_pedido;

        partial void Ondata_pedidoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_pedidoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_pedido
        {
            get
            {
                return _hora_pedido;
            }
            set
            {
                Onhora_pedidoChanging(value);
                ReportPropertyChanging("hora_pedido");
                _hora_pedido = StructuralObject.SetValidValue(value, "hora_pedido");
                ReportPropertyChanged("hora_pedido");
                Onhora_pedidoChanged();
            }
        }

        private Nullable<global::System.TimeSpan> _hora_pedido;
        

        partial void Onhora_pedidoChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_pedidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cliente
        {
            get
            {
                return _nome_cliente;
            }
            set
            {
                Onnome_clienteChanging(value);
                ReportPropertyChanging("nome_cliente");
                _nome_cliente = StructuralObject.SetValidValue(value, true, "nome_cliente");
                ReportPropertyChanged("nome_cliente");
                Onnome_clienteChanged();
            }
        }
        private global::System.String _nome_cliente;
        partial void Onnome_clienteChanging(global::System.String value);
        partial void Onnome_clienteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido
        {
            get
            {
                return _obse_pedido;
            }
            set
            {
                Onobse_pedidoChanging(value);
                ReportPropertyChanging("obse_pedido");
                _obse_pedido = StructuralObject.SetValidValue(value, true, "obse_pedido");
                ReportPropertyChanged("obse_pedido");
                Onobse_pedidoChanged();
            }
        }
        private global::System.String _obse_pedido;

        partial void Onobse_pedidoChanging(global::System.String value);
        partial void Onobse_pedidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_pedido
        {
            get
            {
                return _nume_pedido;
            }
            set
            {
                Onnume_pedidoChanging(value);
                ReportPropertyChanging("nume_pedido");
                _nume_pedido = StructuralObject.SetValidValue(value, "nume_pedido");
                ReportPropertyChanged("nume_pedido");
                Onnume_pedidoChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_pedido;

        partial void Onnume_pedidoChanging(Nullable<global::System.Int32> value);
        partial void Onnume_pedidoChanged();
        #endregion        
    }
    #endregion
    #region ComplexTypes
    #endregion
}
