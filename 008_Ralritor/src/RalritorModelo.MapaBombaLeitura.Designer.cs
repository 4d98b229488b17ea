using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_leitura_abastecimento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_leitura_abastecimento : EntityObject {
        #region Fábrica (Factory) de Métodos
        
        /// <summary>
        /// Create a new ralritor_leitura_abastecimento object.
        /// </summary>
        /// <param name="codi_leitura_abastecimento">Initial value of codi_leitura_abastecimento.</param>
        /// <param name="nume_leitura_concentrador">Initial value of nume_leitura_concentrador.</param>
        /// <param name="qtde_litros">Initial value of qtde_litros.</param>
        /// <param name="prec_unitario">Initial value of prec_unitario.</param>
        /// <param name="valo_total">Initial value of valo_total.</param>
        /// <param name="qtde_encerrante_bico">Initial value of qtde_encerrante_bico.</param>
        /// <param name="codi_venda">Initial value of codi_venda.</param>
        /// <param name="qtde_litros_venda">Initial value of qtde_litros_venda.</param>
        public static ralritor_leitura_abastecimento Createsupra_leitura_abastecimento(global::System.Int32 codi_leitura_abastecimento, global::System.Int16 nume_leitura_concentrador, global::System.Decimal qtde_litros, global::System.Decimal prec_unitario, global::System.Decimal valo_total, global::System.Decimal qtde_encerrante_bico, global::System.Int32 codi_venda, global::System.Decimal qtde_litros_venda) {
            ralritor_leitura_abastecimento ralritor_leitura_abastecimento = new ralritor_leitura_abastecimento();
            ralritor_leitura_abastecimento.codi_leitura_abastecimento = codi_leitura_abastecimento;
            ralritor_leitura_abastecimento.nume_leitura_concentrador = nume_leitura_concentrador;
            ralritor_leitura_abastecimento.qtde_litros = qtde_litros;
            ralritor_leitura_abastecimento.prec_unitario = prec_unitario;
            ralritor_leitura_abastecimento.valo_total = valo_total;
            ralritor_leitura_abastecimento.qtde_encerrante_bico = qtde_encerrante_bico;
            ralritor_leitura_abastecimento.codi_venda = codi_venda;
            ralritor_leitura_abastecimento.qtde_litros_venda = qtde_litros_venda;
            return ralritor_leitura_abastecimento;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_leitura_abastecimento {
            get {
                return _codi_leitura_abastecimento;
            }
            set {
                if (_codi_leitura_abastecimento != value) {
                    OncodiChanging(value);
                    ReportPropertyChanging("codi_leitura_abastecimento");
                    _codi_leitura_abastecimento = StructuralObject.SetValidValue(value, "codi_leitura_abastecimento");
                    ReportPropertyChanged("codi_leitura_abastecimento");
                    OncodiChanged();
                }
            }
        }
        private global::System.Int32 _codi_leitura_abastecimento;
        partial void OncodiChanging(global::System.Int32 value);
        partial void OncodiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_leitura_concentrador {
            get {
                return _nume_leitura_concentrador;
            }
            set {
                OnnumeChanging(value);
                ReportPropertyChanging("nume_leitura_concentrador");
                _nume_leitura_concentrador = StructuralObject.SetValidValue(value, "nume_leitura_concentrador");
                ReportPropertyChanged("nume_leitura_concentrador");
                OnnumeChanged();
            }
        }
        private global::System.Int16 _nume_leitura_concentrador;
        partial void OnnumeChanging(global::System.Int16 value);
        partial void OnnumeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_abastecimento {
            get {
                return _data_abastecimento;
            }
            set {
                Ondata_abastecimentoChanging(value);
                ReportPropertyChanging("data_abastecimento");
                _data_abastecimento = StructuralObject.SetValidValue(value, "data_abastecimento");
                ReportPropertyChanged("data_abastecimento");
                Ondata_abastecimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_abastecimento;
        partial void Ondata_abastecimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_abastecimentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_abastecimento {
            get {
                return _hora_abastecimento;
            }
            set {
                Onhora_abastecimentoChanging(value);
                ReportPropertyChanging("hora_abastecimento");
                _hora_abastecimento = StructuralObject.SetValidValue(value, "hora_abastecimento");
                ReportPropertyChanged("hora_abastecimento");
                Onhora_abastecimentoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_abastecimento;
        partial void Onhora_abastecimentoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_abastecimentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_bomba_combustivel {
            get {
                return _codi_bomba_combustivel;
            }
            set {
                Oncodi_bomba_combustivelChanging(value);
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
                Oncodi_bomba_combustivelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_litros {
            get {
                return _qtde_litros;
            }
            set {
                Onqtde_litrosChanging(value);
                ReportPropertyChanging("qtde_litros");
                _qtde_litros = StructuralObject.SetValidValue(value, "qtde_litros");
                ReportPropertyChanged("qtde_litros");
                Onqtde_litrosChanged();
            }
        }
        private global::System.Decimal _qtde_litros;
        partial void Onqtde_litrosChanging(global::System.Decimal value);
        partial void Onqtde_litrosChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario {
            get {
                return _prec_unitario;
            }
            set {
                Onprec_unitarioChanging(value);
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
                Onprec_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_unitario;
        partial void Onprec_unitarioChanging(global::System.Decimal value);
        partial void Onprec_unitarioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total {
            get {
                return _valo_total;
            }
            set {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_encerrante_bico {
            get {
                return _qtde_encerrante_bico;
            }
            set {
                Onqtde_encerrante_bicoChanging(value);
                ReportPropertyChanging("qtde_encerrante_bico");
                _qtde_encerrante_bico = StructuralObject.SetValidValue(value, "qtde_encerrante_bico");
                ReportPropertyChanged("qtde_encerrante_bico");
                Onqtde_encerrante_bicoChanged();
            }
        }
        private global::System.Decimal _qtde_encerrante_bico;
        partial void Onqtde_encerrante_bicoChanging(global::System.Decimal value);
        partial void Onqtde_encerrante_bicoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda {
            get {
                return _codi_venda;
            }
            set {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Int32 _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Int32 value);
        partial void Oncodi_vendaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_litros_venda {
            get {
                return _qtde_litros_venda;
            }
            set {
                Onqtde_litros_vendaChanging(value);
                ReportPropertyChanging("qtde_litros_venda");
                _qtde_litros_venda = StructuralObject.SetValidValue(value, "qtde_litros_venda");
                ReportPropertyChanged("qtde_litros_venda");
                Onqtde_litros_vendaChanged();
            }
        }
        private global::System.Decimal _qtde_litros_venda;
        partial void Onqtde_litros_vendaChanging(global::System.Decimal value);
        partial void Onqtde_litros_vendaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rfid_abastecimento {
            get {
                return _nume_rfid_abastecimento;
            }
            set {
                Onnume_rfid_abastecimentoChanging(value);
                ReportPropertyChanging("nume_rfid_abastecimento");
                _nume_rfid_abastecimento = StructuralObject.SetValidValue(value, true, "nume_rfid_abastecimento");
                ReportPropertyChanged("nume_rfid_abastecimento");
                Onnume_rfid_abastecimentoChanged();
            }
        }
        private global::System.String _nume_rfid_abastecimento;
        partial void Onnume_rfid_abastecimentoChanging(global::System.String value);
        partial void Onnume_rfid_abastecimentoChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_mapa_bomba")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_mapa_bomba : EntityObject {
        #region Fábrica (Factory) de Métodos
        
        /// <summary>
        /// Create a new ralritor_mapa_bomba object.
        /// </summary>
        /// <param name="codi_mapa_bomba">Initial value of codi_mapa_bomba.</param>
        /// <param name="valo_total_saida">Initial value of valo_total_saida.</param>
        public static ralritor_mapa_bomba Createsupra_mapa_bomba(global::System.Int32 codi_mapa_bomba, global::System.Decimal valo_total_saida) {
            ralritor_mapa_bomba ralritor_mapa_bomba = new ralritor_mapa_bomba();
            ralritor_mapa_bomba.codi_mapa_bomba = codi_mapa_bomba;
            ralritor_mapa_bomba.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mapa_bomba {
            get {
                return _codi_mapa_bomba;
            }
            set {
                if (_codi_mapa_bomba != value) {
                    Oncodi_mapa_bombaChanging(value);
                    ReportPropertyChanging("codi_mapa_bomba");
                    _codi_mapa_bomba = StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                    ReportPropertyChanged("codi_mapa_bomba");
                    Oncodi_mapa_bombaChanged();
                }
            }
        }
        private global::System.Int32 _codi_mapa_bomba;
        partial void Oncodi_mapa_bombaChanging(global::System.Int32 value);
        partial void Oncodi_mapa_bombaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle {
            get {
                return _codi_caixa_diario_controle;
            }
            set {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_mapa_bomba {
            get {
                return _data_mapa_bomba;
            }
            set {
                Ondata_mapa_bombaChanging(value);
                ReportPropertyChanging("data_mapa_bomba");
                _data_mapa_bomba = StructuralObject.SetValidValue(value, "data_mapa_bomba");
                ReportPropertyChanged("data_mapa_bomba");
                Ondata_mapa_bombaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_mapa_bomba;
        partial void Ondata_mapa_bombaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_mapa_bombaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_mapa_bomba {
            get {
                return _obse_mapa_bomba;
            }
            set {
                Onobse_mapa_bombaChanging(value);
                ReportPropertyChanging("obse_mapa_bomba");
                _obse_mapa_bomba = StructuralObject.SetValidValue(value, true, "obse_mapa_bomba");
                ReportPropertyChanged("obse_mapa_bomba");
                Onobse_mapa_bombaChanged();
            }
        }
        private global::System.String _obse_mapa_bomba;
        partial void Onobse_mapa_bombaChanging(global::System.String value);
        partial void Onobse_mapa_bombaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa {
            get {
                return _codi_banco_caixa;
            }
            set {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_saida {
            get {
                return _valo_total_saida;
            }
            set {
                Onvalo_total_saidaChanging(value);
                ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
                Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();
        #endregion
        #region Propriedades de Navegação
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item")]
        public EntityCollection<ralritor_mapa_bomba_item> ralritor_mapa_bomba_item {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_mapa_bomba_item>("RalritorModelo.ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_mapa_bomba_item>("RalritorModelo.ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba_item", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_mapa_bomba_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_mapa_bomba_item : EntityObject {
        #region Fábrica (Factory) de Métodos
        
        /// <summary>
        /// Create a new ralritor_mapa_bomba_item object.
        /// </summary>
        /// <param name="codi_mapa_bomba_item">Initial value of codi_mapa_bomba_item.</param>
        /// <param name="qtde_leitura_anterior">Initial value of qtde_leitura_anterior.</param>
        /// <param name="qtde_leitura_atual">Initial value of qtde_leitura_atual.</param>
        /// <param name="prec_unitario">Initial value of prec_unitario.</param>
        /// <param name="qtde_saida_litros">Initial value of qtde_saida_litros.</param>
        /// <param name="valo_total_saida">Initial value of valo_total_saida.</param>
        public static ralritor_mapa_bomba_item Createsupra_mapa_bomba_item(global::System.Int32 codi_mapa_bomba_item, global::System.Decimal qtde_leitura_anterior, global::System.Decimal qtde_leitura_atual, global::System.Decimal prec_unitario, global::System.Decimal qtde_saida_litros, global::System.Decimal valo_total_saida) {
            ralritor_mapa_bomba_item ralritor_mapa_bomba_item = new ralritor_mapa_bomba_item();
            ralritor_mapa_bomba_item.codi_mapa_bomba_item = codi_mapa_bomba_item;
            ralritor_mapa_bomba_item.qtde_leitura_anterior = qtde_leitura_anterior;
            ralritor_mapa_bomba_item.qtde_leitura_atual = qtde_leitura_atual;
            ralritor_mapa_bomba_item.prec_unitario = prec_unitario;
            ralritor_mapa_bomba_item.qtde_saida_litros = qtde_saida_litros;
            ralritor_mapa_bomba_item.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba_item;
        }
        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mapa_bomba_item {
            get {
                return _codi_mapa_bomba_item;
            }
            set {
                if (_codi_mapa_bomba_item != value) {
                    Oncodi_mapa_bomba_itemChanging(value);
                    ReportPropertyChanging("codi_mapa_bomba_item");
                    _codi_mapa_bomba_item = StructuralObject.SetValidValue(value, "codi_mapa_bomba_item");
                    ReportPropertyChanged("codi_mapa_bomba_item");
                    Oncodi_mapa_bomba_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_mapa_bomba_item;
        partial void Oncodi_mapa_bomba_itemChanging(global::System.Int32 value);
        partial void Oncodi_mapa_bomba_itemChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_mapa_bomba {
            get {
                return _codi_mapa_bomba;
            }
            set {
                Oncodi_mapa_bombaChanging(value);
                ReportPropertyChanging("codi_mapa_bomba");
                _codi_mapa_bomba = StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                ReportPropertyChanged("codi_mapa_bomba");
                Oncodi_mapa_bombaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_mapa_bomba;
        partial void Oncodi_mapa_bombaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_mapa_bombaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_bomba_combustivel {
            get {
                return _codi_bomba_combustivel;
            }
            set {
                Oncodi_bomba_combustivelChanging(value);
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
                Oncodi_bomba_combustivelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_leitura_anterior {
            get {
                return _qtde_leitura_anterior;
            }
            set {
                Onqtde_leitura_anteriorChanging(value);
                ReportPropertyChanging("qtde_leitura_anterior");
                _qtde_leitura_anterior = StructuralObject.SetValidValue(value, "qtde_leitura_anterior");
                ReportPropertyChanged("qtde_leitura_anterior");
                Onqtde_leitura_anteriorChanged();
            }
        }
        private global::System.Decimal _qtde_leitura_anterior;
        partial void Onqtde_leitura_anteriorChanging(global::System.Decimal value);
        partial void Onqtde_leitura_anteriorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_leitura_atual {
            get {
                return _qtde_leitura_atual;
            }
            set {
                Onqtde_leitura_atualChanging(value);
                ReportPropertyChanging("qtde_leitura_atual");
                _qtde_leitura_atual = StructuralObject.SetValidValue(value, "qtde_leitura_atual");
                ReportPropertyChanged("qtde_leitura_atual");
                Onqtde_leitura_atualChanged();
            }
        }
        private global::System.Decimal _qtde_leitura_atual;
        partial void Onqtde_leitura_atualChanging(global::System.Decimal value);
        partial void Onqtde_leitura_atualChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario {
            get {
                return _prec_unitario;
            }
            set {
                Onprec_unitarioChanging(value);
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
                Onprec_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_unitario;
        partial void Onprec_unitarioChanging(global::System.Decimal value);
        partial void Onprec_unitarioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_saida_litros {
            get {
                return _qtde_saida_litros;
            }
            set {
                Onqtde_saida_litrosChanging(value);
                ReportPropertyChanging("qtde_saida_litros");
                _qtde_saida_litros = StructuralObject.SetValidValue(value, "qtde_saida_litros");
                ReportPropertyChanged("qtde_saida_litros");
                Onqtde_saida_litrosChanged();
            }
        }
        private global::System.Decimal _qtde_saida_litros;
        partial void Onqtde_saida_litrosChanging(global::System.Decimal value);
        partial void Onqtde_saida_litrosChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_saida {
            get {
                return _valo_total_saida;
            }
            set {
                Onvalo_total_saidaChanging(value);
                ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
                Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();
        #endregion
    
    }

    #endregion

    
}
