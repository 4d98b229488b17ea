namespace Dalvatec {
    #region Entities
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_prevenda_item")]
    public partial class ralritor_prevenda_item : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        public static ralritor_prevenda_item Createsupra_prevenda_item(int codi_prevenda_item, decimal perc_encargos_sobre_venda) {
            ralritor_prevenda_item ralritor_prevenda_item = new ralritor_prevenda_item();
            ralritor_prevenda_item.codi_prevenda_item = codi_prevenda_item;
            ralritor_prevenda_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            return ralritor_prevenda_item;
        }
        #endregion
        #region Primitive Properties
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int codi_prevenda_item {
            get {
                return _codi_prevenda_item;
            }
            set {
                if (_codi_prevenda_item != value) {
                    Oncodi_prevenda_itemChanging(value);
                    ReportPropertyChanging("codi_prevenda_item");
                    _codi_prevenda_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda_item");
                    ReportPropertyChanged("codi_prevenda_item");
                    Oncodi_prevenda_itemChanged();
                }
            }
        }
        private int _codi_prevenda_item;
        partial void Oncodi_prevenda_itemChanging(int value);
        partial void Oncodi_prevenda_itemChanged();
        private global::System.Nullable<int> _codi_prevenda;
        partial void Oncodi_prevendaChanging(global::System.Nullable<int> value);
        partial void Oncodi_prevendaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_prevenda {
            get {
                return _codi_prevenda;
            }
            set {
                Oncodi_prevendaChanging(value);
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
                Oncodi_prevendaChanged();
            }
        }
        private global::System.Nullable<int> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<int> value);
        partial void Oncodi_produtoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> codi_combinacao_grade {
            get {
                return _codi_combinacao_grade;
            }
            set {
                Oncodi_combinacao_gradeChanging(value);
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
                Oncodi_combinacao_gradeChanged();
            }
        }
        private global::System.Nullable<short> _codi_combinacao_grade;
        partial void Oncodi_combinacao_gradeChanging(global::System.Nullable<short> value);
        partial void Oncodi_combinacao_gradeChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> codi_unidade_medida {
            get {
                return _codi_unidade_medida;
            }
            set {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<short> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<short> value);
        partial void Oncodi_unidade_medidaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> qtde_produto {
            get {
                return _qtde_produto;
            }
            set {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Nullable<decimal> _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Nullable<decimal> value);
        partial void Onqtde_produtoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> valo_unitario {
            get {
                return _valo_unitario;
            }
            set {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Nullable<decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Nullable<decimal> value);
        partial void Onvalo_unitarioChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> valo_total {
            get {
                return _valo_total;
            }
            set {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Nullable<decimal> _valo_total;
        partial void Onvalo_totalChanging(global::System.Nullable<decimal> value);
        partial void Onvalo_totalChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Nullable<decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Nullable<decimal> value);
        partial void Onvalo_descontoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Nullable<decimal> _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Nullable<decimal> value);
        partial void Onperc_descontoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> cust_unitario {
            get {
                return _cust_unitario;
            }
            set {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Nullable<decimal> _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Nullable<decimal> value);
        partial void Oncust_unitarioChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal perc_encargos_sobre_venda {
            get {
                return _perc_encargos_sobre_venda;
            }
            set {
                Onperc_encargos_sobre_vendaChanging(value);
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
                Onperc_encargos_sobre_vendaChanged();
            }
        }
        private decimal _perc_encargos_sobre_venda;
        partial void Onperc_encargos_sobre_vendaChanging(decimal value);
        partial void Onperc_encargos_sobre_vendaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> comp_peca_metro {
            get {
                return _comp_peca_metro;
            }
            set {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private global::System.Nullable<decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<decimal> value);
        partial void Oncomp_peca_metroChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> stat_preco_manual {
            get {
                return _stat_preco_manual;
            }
            set {
                Onstat_preco_manualChanging(value);
                ReportPropertyChanging("stat_preco_manual");
                _stat_preco_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_preco_manual");
                ReportPropertyChanged("stat_preco_manual");
                Onstat_preco_manualChanged();
            }
        }
        private global::System.Nullable<bool> _stat_preco_manual;
        partial void Onstat_preco_manualChanging(global::System.Nullable<bool> value);
        partial void Onstat_preco_manualChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string info_adicionais {
            get {
                return _info_adicionais;
            }
            set {
                Oninfo_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oninfo_adicionaisChanged();
            }
        }
        private string _info_adicionais;
        partial void Oninfo_adicionaisChanging(string value);
        partial void Oninfo_adicionaisChanged();
        #endregion
    }

    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_prevenda_parcela")]
    public partial class ralritor_prevenda_parcela : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        public static ralritor_prevenda_parcela Createsupra_prevenda_parcela(int codi_prevenda_parcela) {
            ralritor_prevenda_parcela ralritor_prevenda_parcela = new ralritor_prevenda_parcela();
            ralritor_prevenda_parcela.codi_prevenda_parcela = codi_prevenda_parcela;
            return ralritor_prevenda_parcela;
        }
        #endregion
        #region Primitive Properties

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_prevenda_parcela {
            get {
                return _codi_prevenda_parcela;
            }
            set {
                if (_codi_prevenda_parcela != value) {
                    Oncodi_prevenda_parcelaChanging(value);
                    ReportPropertyChanging("codi_prevenda_parcela");
                    _codi_prevenda_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda_parcela");
                    ReportPropertyChanged("codi_prevenda_parcela");
                    Oncodi_prevenda_parcelaChanged();
                }
            }
        }
        private int _codi_prevenda_parcela;
        partial void Oncodi_prevenda_parcelaChanging(int value);
        partial void Oncodi_prevenda_parcelaChanged();
        private global::System.Nullable<int> _codi_prevenda;
        partial void Oncodi_prevendaChanging(global::System.Nullable<int> value);
        partial void Oncodi_prevendaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_prevenda {
            get {
                return _codi_prevenda;
            }
            set {
                Oncodi_prevendaChanging(value);
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
                Oncodi_prevendaChanged();
            }
        }

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> nume_parcela {
            get {
                return _nume_parcela;
            }
            set {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Nullable<short> _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Nullable<short> value);
        partial void Onnume_parcelaChanged();

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_ {
            get {
                return _codi_;
            }
            set {
                Oncodi_Changing(value);
                ReportPropertyChanging("codi_");
                _codi_ = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_");
                ReportPropertyChanged("codi_");
                Oncodi_Changed();
            }
        }
        private global::System.Nullable<short> _codi_;
        partial void Oncodi_Changing(global::System.Nullable<short> value);
        partial void Oncodi_Changed();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> nume_modalidade {
            get {
                return _nume_modalidade;
            }
            set {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Nullable<short> _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Nullable<short> value);
        partial void Onnume_modalidadeChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> valo_parcela {
            get {
                return _valo_parcela;
            }
            set {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Nullable<decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Nullable<decimal> value);
        partial void Onvalo_parcelaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_caixa {
            get {
                return _codi_caixa;
            }
            set {
                Oncodi_caixaChanging(value);
                ReportPropertyChanging("codi_caixa");
                _codi_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa");
                ReportPropertyChanged("codi_caixa");
                Oncodi_caixaChanged();
            }
        }
        private global::System.Nullable<int> _codi_caixa;
        partial void Oncodi_caixaChanging(global::System.Nullable<int> value);
        partial void Oncodi_caixaChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_conta_corrente {
            get {
                return _codi_conta_corrente;
            }
            set {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<int> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<int> value);
        partial void Oncodi_conta_correnteChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_conta_receber {
            get {
                return _codi_conta_receber;
            }
            set {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<int> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<int> value);
        partial void Oncodi_conta_receberChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> codi_cheque_recebido {
            get {
                return _codi_cheque_recebido;
            }
            set {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<int> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<int> value);
        partial void Oncodi_cheque_recebidoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<short> codi_cliente {
            get {
                return _codi_cliente;
            }
            set {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<short> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<short> value);
        partial void Oncodi_clienteChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            get {
                return _data_vencimento;
            }
            set {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<bool> stat_emissao_nfce_auto {
            get {
                return _stat_emissao_nfce_auto;
            }
            set {
                Onstat_emissao_nfce_autoChanging(value);
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
                Onstat_emissao_nfce_autoChanged();
            }
        }
        private global::System.Nullable<bool> _stat_emissao_nfce_auto;
        partial void Onstat_emissao_nfce_autoChanging(global::System.Nullable<bool> value);
        partial void Onstat_emissao_nfce_autoChanged();
        #endregion
    }
    #endregion
}
