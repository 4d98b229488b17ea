namespace Dalvatec {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_oficina_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_item : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_item object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_item">Initial value of the codi_ordem_servico_oficina_item property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        /// <param name="perc_encargos_sobre_venda">Initial value of the perc_encargos_sobre_venda property.</param>
        /// <param name="stat_somente_custo">Initial value of the stat_somente_custo property.</param>
        public static ralritor_o_s_oficina_item Createsupra_o_s_oficina_item(int codi_ordem_servico_oficina_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total, global::System.Decimal perc_encargos_sobre_venda, global::System.Boolean stat_somente_custo) {
            ralritor_o_s_oficina_item ralritor_o_s_oficina_item = new ralritor_o_s_oficina_item();
            ralritor_o_s_oficina_item.codi_ordem_servico_oficina_item = codi_ordem_servico_oficina_item;
            ralritor_o_s_oficina_item.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_item.valo_unitario = valo_unitario;
            ralritor_o_s_oficina_item.valo_total = valo_total;
            ralritor_o_s_oficina_item.valo_desconto = valo_desconto;
            ralritor_o_s_oficina_item.perc_desconto = perc_desconto;
            ralritor_o_s_oficina_item.cust_unitario = cust_unitario;
            ralritor_o_s_oficina_item.cust_total = cust_total;
            ralritor_o_s_oficina_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            ralritor_o_s_oficina_item.stat_somente_custo = stat_somente_custo;
            return ralritor_o_s_oficina_item;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_ordem_servico_oficina_item {
            get {
                return _codi_ordem_servico_oficina_item;
            }
            set {
                if (_codi_ordem_servico_oficina_item != value) {
                    OncodiordemservicooficinaitemChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina_item");
                    _codi_ordem_servico_oficina_item = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_item");
                    ReportPropertyChanged("codi_ordem_servico_oficina_item");
                    OncodiordemservicooficinaitemChanged();
                }
            }
        }
        private int _codi_ordem_servico_oficina_item;
        partial void OncodiordemservicooficinaitemChanging(int value);
        partial void OncodiordemservicooficinaitemChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_ordem_servico_oficina {
            get {
                return _codi_ordem_servico_oficina;
            }
            set {
                OncodiordemservicooficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                OncodiordemservicooficinaChanged();
            }
        }
        private Nullable<int> _codi_ordem_servico_oficina;
        partial void OncodiordemservicooficinaChanging(Nullable<int> value);
        partial void OncodiordemservicooficinaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                Oncodiprodutochanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodiprodutochanged();
            }
        }
        private Nullable<int> _codi_produto;
        partial void Oncodiprodutochanging(Nullable<int> value);
        partial void Oncodiprodutochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_grade {
            get {
                return _codi_combinacao_grade;
            }
            set {
                Oncodicombinacaogradechanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                Oncodicombinacaogradechanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_grade;
        partial void Oncodicombinacaogradechanging(Nullable<global::System.Int16> value);
        partial void Oncodicombinacaogradechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida {
            get {
                return _codi_unidade_medida;
            }
            set {
                Oncodiunidademedidachanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodiunidademedidachanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodiunidademedidachanging(Nullable<global::System.Int16> value);
        partial void Oncodiunidademedidachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_produto {
            get {
                return _qtde_produto;
            }
            set {
                Onqtdeprodutochanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtdeprodutochanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtdeprodutochanging(global::System.Decimal value);
        partial void Onqtdeprodutochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario {
            get {
                return _valo_unitario;
            }
            set {
                Onvalounitariochanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalounitariochanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalounitariochanging(global::System.Decimal value);
        partial void Onvalounitariochanged();
        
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
                Onvalototalchanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalototalchanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalototalchanging(global::System.Decimal value);
        partial void Onvalototalchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                Onvalodescontochanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalodescontochanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalodescontochanging(global::System.Decimal value);
        partial void Onvalodescontochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                Onpercdescontochanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onpercdescontochanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onpercdescontochanging(global::System.Decimal value);
        partial void Onpercdescontochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_unitario {
            get {
                return _cust_unitario;
            }
            set {
                Oncustunitariochanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncustunitariochanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncustunitariochanging(global::System.Decimal value);
        partial void Oncustunitariochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_total {
            get {
                return _cust_total;
            }
            set {
                Oncusttotalchanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncusttotalchanged();
            }
        }
        private global::System.Decimal _cust_total;
        partial void Oncusttotalchanging(global::System.Decimal value);
        partial void Oncusttotalchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_encargos_sobre_venda {
            get {
                return _perc_encargos_sobre_venda;
            }
            set {
                Onpercencargossobrevendachanging(value);
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
                Onpercencargossobrevendachanged();
            }
        }
        private global::System.Decimal _perc_encargos_sobre_venda;
        partial void Onpercencargossobrevendachanging(global::System.Decimal value);
        partial void Onpercencargossobrevendachanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa_estoque {
            get {
                return _data_baixa_estoque;
            }
            set {
                Ondatabaixaestoquechanging(value);
                ReportPropertyChanging("data_baixa_estoque");
                _data_baixa_estoque = StructuralObject.SetValidValue(value, "data_baixa_estoque");
                ReportPropertyChanged("data_baixa_estoque");
                Ondatabaixaestoquechanged();
            }
        }
        private Nullable<global::System.DateTime> _data_baixa_estoque;
        partial void Ondatabaixaestoquechanging(Nullable<global::System.DateTime> value);
        partial void Ondatabaixaestoquechanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_somente_custo {
            get {
                return _stat_somente_custo;
            }
            set {
                Onstatsomentecustochanging(value);
                ReportPropertyChanging("stat_somente_custo");
                _stat_somente_custo = StructuralObject.SetValidValue(value, "stat_somente_custo");
                ReportPropertyChanged("stat_somente_custo");
                Onstatsomentecustochanged();
            }
        }
        private global::System.Boolean _stat_somente_custo;
        partial void Onstatsomentecustochanging(global::System.Boolean value);
        partial void Onstatsomentecustochanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_preco_manual {
            get {
                return _stat_preco_manual;
            }
            set {
                Onstatprecomanualchanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                Onstatprecomanualchanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_preco_manual;
        partial void Onstatprecomanualchanging(Nullable<global::System.Boolean> value);
        partial void Onstatprecomanualchanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais {
            get {
                return _info_adicionais;
            }
            set {
                Oninfoadicionaischanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oninfoadicionaischanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void Oninfoadicionaischanging(global::System.String value);
        partial void Oninfoadicionaischanged();

        #endregion

    
    }

}
