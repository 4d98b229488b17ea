using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'ralritor_produto_inativo' está mapeado para a 'ralritor_produto_inativo' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_produto_inativo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_produto_inativo : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_produto_inativo'.
        /// </summary>
        public static ralritor_produto_inativo Createralritor_produto_inativo(global::System.Int32 codi_produto, global::System.Int64 codi_barras, global::System.Decimal prec_custo_atual_unitario, global::System.Int16 qtde_unidade_embalagem, global::System.Decimal prec_unitario1, global::System.Decimal prec_compra, global::System.Decimal prec_unitario2, global::System.Decimal prec_embalagem1, global::System.Decimal perc_comissao_venda, global::System.Decimal perc_imposto_federal, global::System.Decimal perc_issqn, global::System.Decimal perc_icms_venda, global::System.Decimal prec_embalagem2, global::System.Decimal prec_embalagem3, global::System.Decimal prec_unitario3, global::System.Decimal perc_preco_unitario1, global::System.Decimal perc_preco_unitario2, global::System.Decimal perc_preco_unitario3, global::System.Decimal perc_preco_embalagem1, global::System.Decimal perc_preco_embalagem2, global::System.Decimal qtde_estoque_inicial, global::System.Decimal perc_icms_credito, global::System.Decimal perc_icms_st, global::System.Decimal perc_ipi, global::System.Decimal perc_frete, global::System.Decimal prec_custo_medio_unitario, global::System.Decimal qtde_estoque_balcao, global::System.Decimal perc_custo_fixo, global::System.Decimal qtde_unidade_nfe, global::System.Decimal perc_outras, global::System.Decimal perc_seguros, global::System.Decimal qtde_estoque_deposito, global::System.Decimal qtde_estoque_ralritor_plus, global::System.Decimal qtde_estoque_total, global::System.Boolean stat_produto_balanca, global::System.Decimal metr_esquerda, global::System.Decimal metr_frente, global::System.Decimal metr_fundo, global::System.Boolean stat_banho_petvet, global::System.Boolean stat_sessao_estetica, global::System.Boolean stat_sessao_laser, global::System.Boolean stat_tosa_petvet, global::System.Decimal metr_direita, global::System.Decimal area_imovel, global::System.Decimal prec_unitario_minimo, global::System.SByte indi_importacao_combustivel, global::System.Int32 prox_troca_km, global::System.Boolean stat_gera_nfe_sem_impostos, global::System.Decimal valo_icms_mono_un, global::System.Decimal perc_mistura_biodiesel, global::System.Int16 dias_para_retorno_petvet, global::System.Boolean stat_clinico_petvet, global::System.Boolean stat_procedimento_medico, global::System.Boolean stat_servico, global::System.Decimal peso_kg_unidade, global::System.Boolean stat_vacina_petvet, global::System.Boolean stat_vermifugo_petvet, global::System.Decimal valo_icms_mono_retencao_un) {
            ralritor_produto_inativo ralritor_produto_inativo = new ralritor_produto_inativo();
            ralritor_produto_inativo.codi_produto = codi_produto;
            ralritor_produto_inativo.codi_barras = codi_barras;
            ralritor_produto_inativo.prec_custo_atual_unitario = prec_custo_atual_unitario;
            ralritor_produto_inativo.qtde_unidade_embalagem = qtde_unidade_embalagem;
            ralritor_produto_inativo.prec_unitario1 = prec_unitario1;
            ralritor_produto_inativo.prec_compra = prec_compra;
            ralritor_produto_inativo.prec_unitario2 = prec_unitario2;
            ralritor_produto_inativo.prec_embalagem1 = prec_embalagem1;
            ralritor_produto_inativo.perc_comissao_venda = perc_comissao_venda;
            ralritor_produto_inativo.perc_imposto_federal = perc_imposto_federal;
            ralritor_produto_inativo.perc_issqn = perc_issqn;
            ralritor_produto_inativo.perc_icms_venda = perc_icms_venda;
            ralritor_produto_inativo.prec_embalagem2 = prec_embalagem2;
            ralritor_produto_inativo.prec_embalagem3 = prec_embalagem3;
            ralritor_produto_inativo.prec_unitario3 = prec_unitario3;
            ralritor_produto_inativo.perc_preco_unitario1 = perc_preco_unitario1;
            ralritor_produto_inativo.perc_preco_unitario2 = perc_preco_unitario2;
            ralritor_produto_inativo.perc_preco_unitario3 = perc_preco_unitario3;
            ralritor_produto_inativo.perc_preco_embalagem1 = perc_preco_embalagem1;
            ralritor_produto_inativo.perc_preco_embalagem2 = perc_preco_embalagem2;
            ralritor_produto_inativo.qtde_estoque_inicial = qtde_estoque_inicial;
            ralritor_produto_inativo.perc_icms_credito = perc_icms_credito;
            ralritor_produto_inativo.perc_icms_st = perc_icms_st;
            ralritor_produto_inativo.perc_ipi = perc_ipi;
            ralritor_produto_inativo.perc_frete = perc_frete;
            ralritor_produto_inativo.prec_custo_medio_unitario = prec_custo_medio_unitario;
            ralritor_produto_inativo.qtde_estoque_balcao = qtde_estoque_balcao;
            ralritor_produto_inativo.perc_custo_fixo = perc_custo_fixo;
            ralritor_produto_inativo.qtde_unidade_nfe = qtde_unidade_nfe;
            ralritor_produto_inativo.perc_outras = perc_outras;
            ralritor_produto_inativo.perc_seguros = perc_seguros;
            ralritor_produto_inativo.qtde_estoque_deposito = qtde_estoque_deposito;
            ralritor_produto_inativo.qtde_estoque_ralritor_plus = qtde_estoque_ralritor_plus;
            ralritor_produto_inativo.qtde_estoque_total = qtde_estoque_total;
            ralritor_produto_inativo.stat_produto_balanca = stat_produto_balanca;
            ralritor_produto_inativo.metr_esquerda = metr_esquerda;
            ralritor_produto_inativo.metr_frente = metr_frente;
            ralritor_produto_inativo.metr_fundo = metr_fundo;
            ralritor_produto_inativo.stat_banho_petvet = stat_banho_petvet;
            ralritor_produto_inativo.stat_sessao_estetica = stat_sessao_estetica;
            ralritor_produto_inativo.stat_sessao_laser = stat_sessao_laser;
            ralritor_produto_inativo.stat_tosa_petvet = stat_tosa_petvet;
            ralritor_produto_inativo.metr_direita = metr_direita;
            ralritor_produto_inativo.area_imovel = area_imovel;
            ralritor_produto_inativo.prec_unitario_minimo = prec_unitario_minimo;
            ralritor_produto_inativo.indi_importacao_combustivel = indi_importacao_combustivel;
            ralritor_produto_inativo.prox_troca_km = prox_troca_km;
            ralritor_produto_inativo.stat_gera_nfe_sem_impostos = stat_gera_nfe_sem_impostos;
            ralritor_produto_inativo.valo_icms_mono_un = valo_icms_mono_un;
            ralritor_produto_inativo.perc_mistura_biodiesel = perc_mistura_biodiesel;
            ralritor_produto_inativo.dias_para_retorno_petvet = dias_para_retorno_petvet;
            ralritor_produto_inativo.stat_clinico_petvet = stat_clinico_petvet;
            ralritor_produto_inativo.stat_procedimento_medico = stat_procedimento_medico;
            ralritor_produto_inativo.stat_servico = stat_servico;
            ralritor_produto_inativo.peso_kg_unidade = peso_kg_unidade;
            ralritor_produto_inativo.stat_vacina_petvet = stat_vacina_petvet;
            ralritor_produto_inativo.stat_vermifugo_petvet = stat_vermifugo_petvet;
            ralritor_produto_inativo.valo_icms_mono_retencao_un = valo_icms_mono_retencao_un;
            return ralritor_produto_inativo;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_produto {
            get {
                return _codi_produto;
            }
            set {
                if (_codi_produto != value) {
                    Oncodi_produtoChanging(value);
                    ReportPropertyChanging("codi_produto");
                    _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                    ReportPropertyChanged("codi_produto");
                    Oncodi_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Int32 value);
        partial void Oncodi_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 codi_barras {
            get {
                return _codi_barras;
            }
            set {
                Oncodi_barrasChanging(value);
                ReportPropertyChanging("codi_barras");
                _codi_barras = StructuralObject.SetValidValue(value, "codi_barras");
                ReportPropertyChanged("codi_barras");
                Oncodi_barrasChanged();
            }
        }
        private global::System.Int64 _codi_barras;
        partial void Oncodi_barrasChanging(global::System.Int64 value);
        partial void Oncodi_barrasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_produto {
            get {
                return _nome_produto;
            }
            set {
                Onnome_produtoChanging(value);
                ReportPropertyChanging("nome_produto");
                _nome_produto = StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
                Onnome_produtoChanged();
            }
        }
        private global::System.String _nome_produto;
        partial void Onnome_produtoChanging(global::System.String value);
        partial void Onnome_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_custo_atual_unitario {
            get {
                return _prec_custo_atual_unitario;
            }
            set {
                Onprec_custo_atual_unitarioChanging(value);
                ReportPropertyChanging("prec_custo_atual_unitario");
                _prec_custo_atual_unitario = StructuralObject.SetValidValue(value, "prec_custo_atual_unitario");
                ReportPropertyChanged("prec_custo_atual_unitario");
                Onprec_custo_atual_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_custo_atual_unitario;
        partial void Onprec_custo_atual_unitarioChanging(global::System.Decimal value);
        partial void Onprec_custo_atual_unitarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 qtde_unidade_embalagem {
            get {
                return _qtde_unidade_embalagem;
            }
            set {
                Onqtde_unidade_embalagemChanging(value);
                ReportPropertyChanging("qtde_unidade_embalagem");
                _qtde_unidade_embalagem = StructuralObject.SetValidValue(value, "qtde_unidade_embalagem");
                ReportPropertyChanged("qtde_unidade_embalagem");
                Onqtde_unidade_embalagemChanged();
            }
        }
        private global::System.Int16 _qtde_unidade_embalagem;
        partial void Onqtde_unidade_embalagemChanging(global::System.Int16 value);
        partial void Onqtde_unidade_embalagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario1 {
            get {
                return _prec_unitario1;
            }
            set {
                Onprec_unitario1Changing(value);
                ReportPropertyChanging("prec_unitario1");
                _prec_unitario1 = StructuralObject.SetValidValue(value, "prec_unitario1");
                ReportPropertyChanged("prec_unitario1");
                Onprec_unitario1Changed();
            }
        }
        private global::System.Decimal _prec_unitario1;
        partial void Onprec_unitario1Changing(global::System.Decimal value);
        partial void Onprec_unitario1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida_embalagem {
            get {
                return _codi_unidade_medida_embalagem;
            }
            set {
                Oncodi_unidade_medida_embalagemChanging(value);
                ReportPropertyChanging("codi_unidade_medida_embalagem");
                _codi_unidade_medida_embalagem = StructuralObject.SetValidValue(value, "codi_unidade_medida_embalagem");
                ReportPropertyChanged("codi_unidade_medida_embalagem");
                Oncodi_unidade_medida_embalagemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida_embalagem;
        partial void Oncodi_unidade_medida_embalagemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_embalagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_produto {
            get {
                return _tipo_produto;
            }
            set {
                Ontipo_produtoChanging(value);
                ReportPropertyChanging("tipo_produto");
                _tipo_produto = StructuralObject.SetValidValue(value, true, "tipo_produto");
                ReportPropertyChanged("tipo_produto");
                Ontipo_produtoChanged();
            }
        }
        private global::System.String _tipo_produto;
        partial void Ontipo_produtoChanging(global::System.String value);
        partial void Ontipo_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida_unitaria {
            get {
                return _codi_unidade_medida_unitaria;
            }
            set {
                Oncodi_unidade_medida_unitariaChanging(value);
                ReportPropertyChanging("codi_unidade_medida_unitaria");
                _codi_unidade_medida_unitaria = StructuralObject.SetValidValue(value, "codi_unidade_medida_unitaria");
                ReportPropertyChanged("codi_unidade_medida_unitaria");
                Oncodi_unidade_medida_unitariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida_unitaria;
        partial void Oncodi_unidade_medida_unitariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_unitariaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_referencia_fabricante {
            get {
                return _nume_referencia_fabricante;
            }
            set {
                Onnume_referencia_fabricanteChanging(value);
                ReportPropertyChanging("nume_referencia_fabricante");
                _nume_referencia_fabricante = StructuralObject.SetValidValue(value, true, "nume_referencia_fabricante");
                ReportPropertyChanged("nume_referencia_fabricante");
                Onnume_referencia_fabricanteChanged();
            }
        }
        private global::System.String _nume_referencia_fabricante;
        partial void Onnume_referencia_fabricanteChanging(global::System.String value);
        partial void Onnume_referencia_fabricanteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_unidade_fracionavel {
            get {
                return _stat_unidade_fracionavel;
            }
            set {
                Onstat_unidade_fracionavelChanging(value);
                ReportPropertyChanging("stat_unidade_fracionavel");
                _stat_unidade_fracionavel = StructuralObject.SetValidValue(value, "stat_unidade_fracionavel");
                ReportPropertyChanged("stat_unidade_fracionavel");
                Onstat_unidade_fracionavelChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_unidade_fracionavel;
        partial void Onstat_unidade_fracionavelChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_unidade_fracionavelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_compra {
            get {
                return _prec_compra;
            }
            set {
                Onprec_compraChanging(value);
                ReportPropertyChanging("prec_compra");
                _prec_compra = StructuralObject.SetValidValue(value, "prec_compra");
                ReportPropertyChanged("prec_compra");
                Onprec_compraChanged();
            }
        }
        private global::System.Decimal _prec_compra;
        partial void Onprec_compraChanging(global::System.Decimal value);
        partial void Onprec_compraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario2 {
            get {
                return _prec_unitario2;
            }
            set {
                Onprec_unitario2Changing(value);
                ReportPropertyChanging("prec_unitario2");
                _prec_unitario2 = StructuralObject.SetValidValue(value, "prec_unitario2");
                ReportPropertyChanged("prec_unitario2");
                Onprec_unitario2Changed();
            }
        }
        private global::System.Decimal _prec_unitario2;
        partial void Onprec_unitario2Changing(global::System.Decimal value);
        partial void Onprec_unitario2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_embalagem1 {
            get {
                return _prec_embalagem1;
            }
            set {
                Onprec_embalagem1Changing(value);
                ReportPropertyChanging("prec_embalagem1");
                _prec_embalagem1 = StructuralObject.SetValidValue(value, "prec_embalagem1");
                ReportPropertyChanged("prec_embalagem1");
                Onprec_embalagem1Changed();
            }
        }
        private global::System.Decimal _prec_embalagem1;
        partial void Onprec_embalagem1Changing(global::System.Decimal value);
        partial void Onprec_embalagem1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_comissao_venda {
            get {
                return _perc_comissao_venda;
            }
            set {
                Onperc_comissao_vendaChanging(value);
                ReportPropertyChanging("perc_comissao_venda");
                _perc_comissao_venda = StructuralObject.SetValidValue(value, "perc_comissao_venda");
                ReportPropertyChanged("perc_comissao_venda");
                Onperc_comissao_vendaChanged();
            }
        }
        private global::System.Decimal _perc_comissao_venda;
        partial void Onperc_comissao_vendaChanging(global::System.Decimal value);
        partial void Onperc_comissao_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_imposto_federal {
            get {
                return _perc_imposto_federal;
            }
            set {
                Onperc_imposto_federalChanging(value);
                ReportPropertyChanging("perc_imposto_federal");
                _perc_imposto_federal = StructuralObject.SetValidValue(value, "perc_imposto_federal");
                ReportPropertyChanged("perc_imposto_federal");
                Onperc_imposto_federalChanged();
            }
        }
        private global::System.Decimal _perc_imposto_federal;
        partial void Onperc_imposto_federalChanging(global::System.Decimal value);
        partial void Onperc_imposto_federalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_issqn {
            get {
                return _perc_issqn;
            }
            set {
                Onperc_issqnChanging(value);
                ReportPropertyChanging("perc_issqn");
                _perc_issqn = StructuralObject.SetValidValue(value, "perc_issqn");
                ReportPropertyChanged("perc_issqn");
                Onperc_issqnChanged();
            }
        }
        private global::System.Decimal _perc_issqn;
        partial void Onperc_issqnChanging(global::System.Decimal value);
        partial void Onperc_issqnChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_icms_venda {
            get {
                return _perc_icms_venda;
            }
            set {
                Onperc_icms_vendaChanging(value);
                ReportPropertyChanging("perc_icms_venda");
                _perc_icms_venda = StructuralObject.SetValidValue(value, "perc_icms_venda");
                ReportPropertyChanged("perc_icms_venda");
                Onperc_icms_vendaChanged();
            }
        }
        private global::System.Decimal _perc_icms_venda;
        partial void Onperc_icms_vendaChanging(global::System.Decimal value);
        partial void Onperc_icms_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm {
            get {
                return _codi_ncm;
            }
            set {
                Oncodi_ncmChanging(value);
                ReportPropertyChanging("codi_ncm");
                _codi_ncm = StructuralObject.SetValidValue(value, "codi_ncm");
                ReportPropertyChanged("codi_ncm");
                Oncodi_ncmChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ncm;
        partial void Oncodi_ncmChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ncmChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_embalagem2 {
            get {
                return _prec_embalagem2;
            }
            set {
                Onprec_embalagem2Changing(value);
                ReportPropertyChanging("prec_embalagem2");
                _prec_embalagem2 = StructuralObject.SetValidValue(value, "prec_embalagem2");
                ReportPropertyChanged("prec_embalagem2");
                Onprec_embalagem2Changed();
            }
        }
        private global::System.Decimal _prec_embalagem2;
        partial void Onprec_embalagem2Changing(global::System.Decimal value);
        partial void Onprec_embalagem2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_embalagem3 {
            get {
                return _prec_embalagem3;
            }
            set {
                Onprec_embalagem3Changing(value);
                ReportPropertyChanging("prec_embalagem3");
                _prec_embalagem3 = StructuralObject.SetValidValue(value, "prec_embalagem3");
                ReportPropertyChanged("prec_embalagem3");
                Onprec_embalagem3Changed();
            }
        }
        private global::System.Decimal _prec_embalagem3;
        partial void Onprec_embalagem3Changing(global::System.Decimal value);
        partial void Onprec_embalagem3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario3 {
            get {
                return _prec_unitario3;
            }
            set {
                Onprec_unitario3Changing(value);
                ReportPropertyChanging("prec_unitario3");
                _prec_unitario3 = StructuralObject.SetValidValue(value, "prec_unitario3");
                ReportPropertyChanged("prec_unitario3");
                Onprec_unitario3Changed();
            }
        }
        private global::System.Decimal _prec_unitario3;
        partial void Onprec_unitario3Changing(global::System.Decimal value);
        partial void Onprec_unitario3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_preco_unitario1 {
            get {
                return _perc_preco_unitario1;
            }
            set {
                Onperc_preco_unitario1Changing(value);
                ReportPropertyChanging("perc_preco_unitario1");
                _perc_preco_unitario1 = StructuralObject.SetValidValue(value, "perc_preco_unitario1");
                ReportPropertyChanged("perc_preco_unitario1");
                Onperc_preco_unitario1Changed();
            }
        }
        private global::System.Decimal _perc_preco_unitario1;
        partial void Onperc_preco_unitario1Changing(global::System.Decimal value);
        partial void Onperc_preco_unitario1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_atual_imovel {
            get {
                return _stat_atual_imovel;
            }
            set {
                Onstat_atual_imovelChanging(value);
                ReportPropertyChanging("stat_atual_imovel");
                _stat_atual_imovel = StructuralObject.SetValidValue(value, true, "stat_atual_imovel");
                ReportPropertyChanged("stat_atual_imovel");
                Onstat_atual_imovelChanged();
            }
        }
        private global::System.String _stat_atual_imovel;
        partial void Onstat_atual_imovelChanging(global::System.String value);
        partial void Onstat_atual_imovelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cadastro {
            get {
                return _data_cadastro;
            }
            set {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria {
            get {
                return _codi_combinacao_tributaria;
            }
            set {
                Oncodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Oncodi_combinacao_tributariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_tributariaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_departamento_produto {
            get {
                return _codi_departamento_produto;
            }
            set {
                Oncodi_departamento_produtoChanging(value);
                ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
                Oncodi_departamento_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_departamento_produto;
        partial void Oncodi_departamento_produtoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_departamento_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_preco_embalagem3 {
            get {
                return _perc_preco_embalagem3;
            }
            set {
                Onperc_preco_embalagem3Changing(value);
                ReportPropertyChanging("perc_preco_embalagem3");
                _perc_preco_embalagem3 = StructuralObject.SetValidValue(value, "perc_preco_embalagem3");
                ReportPropertyChanged("perc_preco_embalagem3");
                Onperc_preco_embalagem3Changed();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_preco_embalagem3;
        partial void Onperc_preco_embalagem3Changing(global::System.Nullable<global::System.Decimal> value);
        partial void Onperc_preco_embalagem3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_preco_unitario2 {
            get {
                return _perc_preco_unitario2;
            }
            set {
                Onperc_preco_unitario2Changing(value);
                ReportPropertyChanging("perc_preco_unitario2");
                _perc_preco_unitario2 = StructuralObject.SetValidValue(value, "perc_preco_unitario2");
                ReportPropertyChanged("perc_preco_unitario2");
                Onperc_preco_unitario2Changed();
            }
        }
        private global::System.Decimal _perc_preco_unitario2;
        partial void Onperc_preco_unitario2Changing(global::System.Decimal value);
        partial void Onperc_preco_unitario2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_preco_unitario3 {
            get {
                return _perc_preco_unitario3;
            }
            set {
                Onperc_preco_unitario3Changing(value);
                ReportPropertyChanging("perc_preco_unitario3");
                _perc_preco_unitario3 = StructuralObject.SetValidValue(value, "perc_preco_unitario3");
                ReportPropertyChanged("perc_preco_unitario3");
                Onperc_preco_unitario3Changed();
            }
        }
        private global::System.Decimal _perc_preco_unitario3;
        partial void Onperc_preco_unitario3Changing(global::System.Decimal value);
        partial void Onperc_preco_unitario3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_preco_embalagem1 {
            get {
                return _perc_preco_embalagem1;
            }
            set {
                Onperc_preco_embalagem1Changing(value);
                ReportPropertyChanging("perc_preco_embalagem1");
                _perc_preco_embalagem1 = StructuralObject.SetValidValue(value, "perc_preco_embalagem1");
                ReportPropertyChanged("perc_preco_embalagem1");
                Onperc_preco_embalagem1Changed();
            }
        }
        private global::System.Decimal _perc_preco_embalagem1;
        partial void Onperc_preco_embalagem1Changing(global::System.Decimal value);
        partial void Onperc_preco_embalagem1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_preco_embalagem2 {
            get {
                return _perc_preco_embalagem2;
            }
            set {
                Onperc_preco_embalagem2Changing(value);
                ReportPropertyChanging("perc_preco_embalagem2");
                _perc_preco_embalagem2 = StructuralObject.SetValidValue(value, "perc_preco_embalagem2");
                ReportPropertyChanged("perc_preco_embalagem2");
                Onperc_preco_embalagem2Changed();
            }
        }
        private global::System.Decimal _perc_preco_embalagem2;
        partial void Onperc_preco_embalagem2Changing(global::System.Decimal value);
        partial void Onperc_preco_embalagem2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_marca_fabricante {
            get {
                return _codi_marca_fabricante;
            }
            set {
                Oncodi_marca_fabricanteChanging(value);
                ReportPropertyChanging("codi_marca_fabricante");
                _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                ReportPropertyChanged("codi_marca_fabricante");
                Oncodi_marca_fabricanteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_marca_fabricante;
        partial void Oncodi_marca_fabricanteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_marca_fabricanteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_inicial {
            get {
                return _qtde_estoque_inicial;
            }
            set {
                Onqtde_estoque_inicialChanging(value);
                ReportPropertyChanging("qtde_estoque_inicial");
                _qtde_estoque_inicial = StructuralObject.SetValidValue(value, "qtde_estoque_inicial");
                ReportPropertyChanged("qtde_estoque_inicial");
                Onqtde_estoque_inicialChanged();
            }
        }
        private global::System.Decimal _qtde_estoque_inicial;
        partial void Onqtde_estoque_inicialChanging(global::System.Decimal value);
        partial void Onqtde_estoque_inicialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais {
            get {
                return _info_adicionais;
            }
            set {
                Oninfo_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                Oninfo_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void Oninfo_adicionaisChanging(global::System.String value);
        partial void Oninfo_adicionaisChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_grade_cor {
            get {
                return _stat_grade_cor;
            }
            set {
                Onstat_grade_corChanging(value);
                ReportPropertyChanging("stat_grade_cor");
                _stat_grade_cor = StructuralObject.SetValidValue(value, "stat_grade_cor");
                ReportPropertyChanged("stat_grade_cor");
                Onstat_grade_corChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_grade_cor;
        partial void Onstat_grade_corChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_grade_corChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_grade_lote {
            get {
                return _stat_grade_lote;
            }
            set {
                Onstat_grade_loteChanging(value);
                ReportPropertyChanging("stat_grade_lote");
                _stat_grade_lote = StructuralObject.SetValidValue(value, "stat_grade_lote");
                ReportPropertyChanged("stat_grade_lote");
                Onstat_grade_loteChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_grade_lote;
        partial void Onstat_grade_loteChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_grade_loteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_grade_tamanho {
            get {
                return _stat_grade_tamanho;
            }
            set {
                Onstat_grade_tamanhoChanging(value);
                ReportPropertyChanging("stat_grade_tamanho");
                _stat_grade_tamanho = StructuralObject.SetValidValue(value, "stat_grade_tamanho");
                ReportPropertyChanged("stat_grade_tamanho");
                Onstat_grade_tamanhoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_grade_tamanho;
        partial void Onstat_grade_tamanhoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_grade_tamanhoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_grade_vencimento {
            get {
                return _stat_grade_vencimento;
            }
            set {
                Onstat_grade_vencimentoChanging(value);
                ReportPropertyChanging("stat_grade_vencimento");
                _stat_grade_vencimento = StructuralObject.SetValidValue(value, "stat_grade_vencimento");
                ReportPropertyChanged("stat_grade_vencimento");
                Onstat_grade_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_grade_vencimento;
        partial void Onstat_grade_vencimentoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_grade_vencimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_controle_estoque {
            get {
                return _tipo_controle_estoque;
            }
            set {
                Ontipo_controle_estoqueChanging(value);
                ReportPropertyChanging("tipo_controle_estoque");
                _tipo_controle_estoque = StructuralObject.SetValidValue(value, true, "tipo_controle_estoque");
                ReportPropertyChanged("tipo_controle_estoque");
                Ontipo_controle_estoqueChanged();
            }
        }
        private global::System.String _tipo_controle_estoque;
        partial void Ontipo_controle_estoqueChanging(global::System.String value);
        partial void Ontipo_controle_estoqueChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_icms_credito {
            get {
                return _perc_icms_credito;
            }
            set {
                Onperc_icms_creditoChanging(value);
                ReportPropertyChanging("perc_icms_credito");
                _perc_icms_credito = StructuralObject.SetValidValue(value, "perc_icms_credito");
                ReportPropertyChanged("perc_icms_credito");
                Onperc_icms_creditoChanged();
            }
        }
        private global::System.Decimal _perc_icms_credito;
        partial void Onperc_icms_creditoChanging(global::System.Decimal value);
        partial void Onperc_icms_creditoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_icms_st {
            get {
                return _perc_icms_st;
            }
            set {
                Onperc_icms_stChanging(value);
                ReportPropertyChanging("perc_icms_st");
                _perc_icms_st = StructuralObject.SetValidValue(value, "perc_icms_st");
                ReportPropertyChanged("perc_icms_st");
                Onperc_icms_stChanged();
            }
        }
        private global::System.Decimal _perc_icms_st;
        partial void Onperc_icms_stChanging(global::System.Decimal value);
        partial void Onperc_icms_stChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_ipi {
            get {
                return _perc_ipi;
            }
            set {
                Onperc_ipiChanging(value);
                ReportPropertyChanging("perc_ipi");
                _perc_ipi = StructuralObject.SetValidValue(value, "perc_ipi");
                ReportPropertyChanged("perc_ipi");
                Onperc_ipiChanged();
            }
        }
        private global::System.Decimal _perc_ipi;
        partial void Onperc_ipiChanging(global::System.Decimal value);
        partial void Onperc_ipiChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String quad_imovel {
            get {
                return _quad_imovel;
            }
            set {
                Onquad_imovelChanging(value);
                ReportPropertyChanging("quad_imovel");
                _quad_imovel = StructuralObject.SetValidValue(value, true, "quad_imovel");
                ReportPropertyChanged("quad_imovel");
                Onquad_imovelChanged();
            }
        }
        private global::System.String _quad_imovel;
        partial void Onquad_imovelChanging(global::System.String value);
        partial void Onquad_imovelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String lote_imovel {
            get {
                return _lote_imovel;
            }
            set {
                Onlote_imovelChanging(value);
                ReportPropertyChanging("lote_imovel");
                _lote_imovel = StructuralObject.SetValidValue(value, true, "lote_imovel");
                ReportPropertyChanged("lote_imovel");
                Onlote_imovelChanged();
            }
        }
        private global::System.String _lote_imovel;
        partial void Onlote_imovelChanging(global::System.String value);
        partial void Onlote_imovelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_frete {
            get {
                return _perc_frete;
            }
            set {
                Onperc_freteChanging(value);
                ReportPropertyChanging("perc_frete");
                _perc_frete = StructuralObject.SetValidValue(value, "perc_frete");
                ReportPropertyChanged("perc_frete");
                Onperc_freteChanged();
            }
        }
        private global::System.Decimal _perc_frete;
        partial void Onperc_freteChanging(global::System.Decimal value);
        partial void Onperc_freteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_custo_medio_unitario {
            get {
                return _prec_custo_medio_unitario;
            }
            set {
                Onprec_custo_medio_unitarioChanging(value);
                ReportPropertyChanging("prec_custo_medio_unitario");
                _prec_custo_medio_unitario = StructuralObject.SetValidValue(value, "prec_custo_medio_unitario");
                ReportPropertyChanged("prec_custo_medio_unitario");
                Onprec_custo_medio_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_custo_medio_unitario;
        partial void Onprec_custo_medio_unitarioChanging(global::System.Decimal value);
        partial void Onprec_custo_medio_unitarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_balcao {
            get {
                return _qtde_estoque_balcao;
            }
            set {
                Onqtde_estoque_balcaoChanging(value);
                ReportPropertyChanging("qtde_estoque_balcao");
                _qtde_estoque_balcao = StructuralObject.SetValidValue(value, "qtde_estoque_balcao");
                ReportPropertyChanged("qtde_estoque_balcao");
                Onqtde_estoque_balcaoChanged();
            }
        }
        private global::System.Decimal _qtde_estoque_balcao;
        partial void Onqtde_estoque_balcaoChanging(global::System.Decimal value);
        partial void Onqtde_estoque_balcaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_alteracao {
            get {
                return _data_alteracao;
            }
            set {
                Ondata_alteracaoChanging(value);
                ReportPropertyChanging("data_alteracao");
                _data_alteracao = StructuralObject.SetValidValue(value, "data_alteracao");
                ReportPropertyChanged("data_alteracao");
                Ondata_alteracaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_alteracao;
        partial void Ondata_alteracaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_alteracaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_preco {
            get {
                return _data_preco;
            }
            set {
                Ondata_precoChanging(value);
                ReportPropertyChanging("data_preco");
                _data_preco = StructuralObject.SetValidValue(value, "data_preco");
                ReportPropertyChanged("data_preco");
                Ondata_precoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_preco;
        partial void Ondata_precoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_precoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_custo_fixo {
            get {
                return _perc_custo_fixo;
            }
            set {
                Onperc_custo_fixoChanging(value);
                ReportPropertyChanging("perc_custo_fixo");
                _perc_custo_fixo = StructuralObject.SetValidValue(value, "perc_custo_fixo");
                ReportPropertyChanged("perc_custo_fixo");
                Onperc_custo_fixoChanged();
            }
        }
        private global::System.Decimal _perc_custo_fixo;
        partial void Onperc_custo_fixoChanging(global::System.Decimal value);
        partial void Onperc_custo_fixoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_unidade_nfe {
            get {
                return _qtde_unidade_nfe;
            }
            set {
                Onqtde_unidade_nfeChanging(value);
                ReportPropertyChanging("qtde_unidade_nfe");
                _qtde_unidade_nfe = StructuralObject.SetValidValue(value, "qtde_unidade_nfe");
                ReportPropertyChanged("qtde_unidade_nfe");
                Onqtde_unidade_nfeChanged();
            }
        }
        private global::System.Decimal _qtde_unidade_nfe;
        partial void Onqtde_unidade_nfeChanging(global::System.Decimal value);
        partial void Onqtde_unidade_nfeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_outras {
            get {
                return _perc_outras;
            }
            set {
                Onperc_outrasChanging(value);
                ReportPropertyChanging("perc_outras");
                _perc_outras = StructuralObject.SetValidValue(value, "perc_outras");
                ReportPropertyChanged("perc_outras");
                Onperc_outrasChanged();
            }
        }
        private global::System.Decimal _perc_outras;
        partial void Onperc_outrasChanging(global::System.Decimal value);
        partial void Onperc_outrasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_seguros {
            get {
                return _perc_seguros;
            }
            set {
                Onperc_segurosChanging(value);
                ReportPropertyChanging("perc_seguros");
                _perc_seguros = StructuralObject.SetValidValue(value, "perc_seguros");
                ReportPropertyChanged("perc_seguros");
                Onperc_segurosChanged();
            }
        }
        private global::System.Decimal _perc_seguros;
        partial void Onperc_segurosChanging(global::System.Decimal value);
        partial void Onperc_segurosChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_deposito {
            get {
                return _qtde_estoque_deposito;
            }
            set {
                Onqtde_estoque_depositoChanging(value);
                ReportPropertyChanging("qtde_estoque_deposito");
                _qtde_estoque_deposito = StructuralObject.SetValidValue(value, "qtde_estoque_deposito");
                ReportPropertyChanged("qtde_estoque_deposito");
                Onqtde_estoque_depositoChanged();
            }
        }
        private global::System.Decimal _qtde_estoque_deposito;
        partial void Onqtde_estoque_depositoChanging(global::System.Decimal value);
        partial void Onqtde_estoque_depositoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_fornecedor_exclusivo {
            get {
                return _codi_fornecedor_exclusivo;
            }
            set {
                Oncodi_fornecedor_exclusivoChanging(value);
                ReportPropertyChanging("codi_fornecedor_exclusivo");
                _codi_fornecedor_exclusivo = StructuralObject.SetValidValue(value, "codi_fornecedor_exclusivo");
                ReportPropertyChanged("codi_fornecedor_exclusivo");
                Oncodi_fornecedor_exclusivoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_fornecedor_exclusivo;
        partial void Oncodi_fornecedor_exclusivoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_fornecedor_exclusivoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_ralritor_plus {
            get {
                return _qtde_estoque_ralritor_plus;
            }
            set {
                Onqtde_estoque_ralritor_plusChanging(value);
                ReportPropertyChanging("qtde_estoque_ralritor_plus");
                _qtde_estoque_ralritor_plus = StructuralObject.SetValidValue(value, "qtde_estoque_ralritor_plus");
                ReportPropertyChanged("qtde_estoque_ralritor_plus");
                Onqtde_estoque_ralritor_plusChanged();
            }
        }
        private global::System.Decimal _qtde_estoque_ralritor_plus;
        partial void Onqtde_estoque_ralritor_plusChanging(global::System.Decimal value);
        partial void Onqtde_estoque_ralritor_plusChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_secao_estoque {
            get {
                return _codi_secao_estoque;
            }
            set {
                Oncodi_secao_estoqueChanging(value);
                ReportPropertyChanging("codi_secao_estoque");
                _codi_secao_estoque = StructuralObject.SetValidValue(value, "codi_secao_estoque");
                ReportPropertyChanged("codi_secao_estoque");
                Oncodi_secao_estoqueChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_secao_estoque;
        partial void Oncodi_secao_estoqueChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_secao_estoqueChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida_nfe {
            get {
                return _codi_unidade_medida_nfe;
            }
            set {
                Oncodi_unidade_medida_nfeChanging(value);
                ReportPropertyChanging("codi_unidade_medida_nfe");
                _codi_unidade_medida_nfe = StructuralObject.SetValidValue(value, "codi_unidade_medida_nfe");
                ReportPropertyChanged("codi_unidade_medida_nfe");
                Oncodi_unidade_medida_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida_nfe;
        partial void Oncodi_unidade_medida_nfeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medida_nfeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins {
            get {
                return _codi_natureza_receita_pis_cofins;
            }
            set {
                Oncodi_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                Oncodi_natureza_receita_pis_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
        partial void Oncodi_natureza_receita_pis_cofinsChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_natureza_receita_pis_cofinsChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_estoque_total {
            get {
                return _qtde_estoque_total;
            }
            set {
                Onqtde_estoque_totalChanging(value);
                ReportPropertyChanging("qtde_estoque_total");
                _qtde_estoque_total = StructuralObject.SetValidValue(value, "qtde_estoque_total");
                ReportPropertyChanged("qtde_estoque_total");
                Onqtde_estoque_totalChanged();
            }
        }
        private global::System.Decimal _qtde_estoque_total;
        partial void Onqtde_estoque_totalChanging(global::System.Decimal value);
        partial void Onqtde_estoque_totalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_produto_balanca {
            get {
                return _stat_produto_balanca;
            }
            set {
                Onstat_produto_balancaChanging(value);
                ReportPropertyChanging("stat_produto_balanca");
                _stat_produto_balanca = StructuralObject.SetValidValue(value, "stat_produto_balanca");
                ReportPropertyChanged("stat_produto_balanca");
                Onstat_produto_balancaChanged();
            }
        }
        private global::System.Boolean _stat_produto_balanca;
        partial void Onstat_produto_balancaChanging(global::System.Boolean value);
        partial void Onstat_produto_balancaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_venda_por_metro_linear {
            get {
                return _stat_venda_por_metro_linear;
            }
            set {
                Onstat_venda_por_metro_linearChanging(value);
                ReportPropertyChanging("stat_venda_por_metro_linear");
                _stat_venda_por_metro_linear = StructuralObject.SetValidValue(value, "stat_venda_por_metro_linear");
                ReportPropertyChanged("stat_venda_por_metro_linear");
                Onstat_venda_por_metro_linearChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_venda_por_metro_linear;
        partial void Onstat_venda_por_metro_linearChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_venda_por_metro_linearChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal metr_esquerda {
            get {
                return _metr_esquerda;
            }
            set {
                Onmetr_esquerdaChanging(value);
                ReportPropertyChanging("metr_esquerda");
                _metr_esquerda = StructuralObject.SetValidValue(value, "metr_esquerda");
                ReportPropertyChanged("metr_esquerda");
                Onmetr_esquerdaChanged();
            }
        }
        private global::System.Decimal _metr_esquerda;
        partial void Onmetr_esquerdaChanging(global::System.Decimal value);
        partial void Onmetr_esquerdaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal metr_frente {
            get {
                return _metr_frente;
            }
            set {
                Onmetr_frenteChanging(value);
                ReportPropertyChanging("metr_frente");
                _metr_frente = StructuralObject.SetValidValue(value, "metr_frente");
                ReportPropertyChanged("metr_frente");
                Onmetr_frenteChanged();
            }
        }
        private global::System.Decimal _metr_frente;
        partial void Onmetr_frenteChanging(global::System.Decimal value);
        partial void Onmetr_frenteChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal metr_fundo {
            get {
                return _metr_fundo;
            }
            set {
                Onmetr_fundoChanging(value);
                ReportPropertyChanging("metr_fundo");
                _metr_fundo = StructuralObject.SetValidValue(value, "metr_fundo");
                ReportPropertyChanged("metr_fundo");
                Onmetr_fundoChanged();
            }
        }
        private global::System.Decimal _metr_fundo;
        partial void Onmetr_fundoChanging(global::System.Decimal value);
        partial void Onmetr_fundoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_banho_petvet {
            get {
                return _stat_banho_petvet;
            }
            set {
                Onstat_banho_petvetChanging(value);
                ReportPropertyChanging("stat_banho_petvet");
                _stat_banho_petvet = StructuralObject.SetValidValue(value, "stat_banho_petvet");
                ReportPropertyChanged("stat_banho_petvet");
                Onstat_banho_petvetChanged();
            }
        }
        private global::System.Boolean _stat_banho_petvet;
        partial void Onstat_banho_petvetChanging(global::System.Boolean value);
        partial void Onstat_banho_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_sessao_estetica {
            get {
                return _stat_sessao_estetica;
            }
            set {
                Onstat_sessao_esteticaChanging(value);
                ReportPropertyChanging("stat_sessao_estetica");
                _stat_sessao_estetica = StructuralObject.SetValidValue(value, "stat_sessao_estetica");
                ReportPropertyChanged("stat_sessao_estetica");
                Onstat_sessao_esteticaChanged();
            }
        }
        private global::System.Boolean _stat_sessao_estetica;
        partial void Onstat_sessao_esteticaChanging(global::System.Boolean value);
        partial void Onstat_sessao_esteticaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_sessao_laser {
            get {
                return _stat_sessao_laser;
            }
            set {
                Onstat_sessao_laserChanging(value);
                ReportPropertyChanging("stat_sessao_laser");
                _stat_sessao_laser = StructuralObject.SetValidValue(value, "stat_sessao_laser");
                ReportPropertyChanged("stat_sessao_laser");
                Onstat_sessao_laserChanged();
            }
        }
        private global::System.Boolean _stat_sessao_laser;
        partial void Onstat_sessao_laserChanging(global::System.Boolean value);
        partial void Onstat_sessao_laserChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_tosa_petvet {
            get {
                return _stat_tosa_petvet;
            }
            set {
                Onstat_tosa_petvetChanging(value);
                ReportPropertyChanging("stat_tosa_petvet");
                _stat_tosa_petvet = StructuralObject.SetValidValue(value, "stat_tosa_petvet");
                ReportPropertyChanged("stat_tosa_petvet");
                Onstat_tosa_petvetChanged();
            }
        }
        private global::System.Boolean _stat_tosa_petvet;
        partial void Onstat_tosa_petvetChanging(global::System.Boolean value);
        partial void Onstat_tosa_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal metr_direita {
            get {
                return _metr_direita;
            }
            set {
                Onmetr_direitaChanging(value);
                ReportPropertyChanging("metr_direita");
                _metr_direita = StructuralObject.SetValidValue(value, "metr_direita");
                ReportPropertyChanged("metr_direita");
                Onmetr_direitaChanged();
            }
        }
        private global::System.Decimal _metr_direita;
        partial void Onmetr_direitaChanging(global::System.Decimal value);
        partial void Onmetr_direitaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal area_imovel {
            get {
                return _area_imovel;
            }
            set {
                Onarea_imovelChanging(value);
                ReportPropertyChanging("area_imovel");
                _area_imovel = StructuralObject.SetValidValue(value, "area_imovel");
                ReportPropertyChanged("area_imovel");
                Onarea_imovelChanged();
            }
        }
        private global::System.Decimal _area_imovel;
        partial void Onarea_imovelChanging(global::System.Decimal value);
        partial void Onarea_imovelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario_minimo {
            get {
                return _prec_unitario_minimo;
            }
            set {
                Onprec_unitario_minimoChanging(value);
                ReportPropertyChanging("prec_unitario_minimo");
                _prec_unitario_minimo = StructuralObject.SetValidValue(value, "prec_unitario_minimo");
                ReportPropertyChanged("prec_unitario_minimo");
                Onprec_unitario_minimoChanged();
            }
        }
        private global::System.Decimal _prec_unitario_minimo;
        partial void Onprec_unitario_minimoChanging(global::System.Decimal value);
        partial void Onprec_unitario_minimoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_estoque_atual {
            get {
                return _data_estoque_atual;
            }
            set {
                Ondata_estoque_atualChanging(value);
                ReportPropertyChanging("data_estoque_atual");
                _data_estoque_atual = StructuralObject.SetValidValue(value, "data_estoque_atual");
                ReportPropertyChanged("data_estoque_atual");
                Ondata_estoque_atualChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_estoque_atual;
        partial void Ondata_estoque_atualChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_estoque_atualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte indi_importacao_combustivel {
            get {
                return _indi_importacao_combustivel;
            }
            set {
                Onindi_importacao_combustivelChanging(value);
                ReportPropertyChanging("indi_importacao_combustivel");
                _indi_importacao_combustivel = StructuralObject.SetValidValue(value, "indi_importacao_combustivel");
                ReportPropertyChanged("indi_importacao_combustivel");
                Onindi_importacao_combustivelChanged();
            }
        }
        private global::System.SByte _indi_importacao_combustivel;
        partial void Onindi_importacao_combustivelChanging(global::System.SByte value);
        partial void Onindi_importacao_combustivelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_rua_imovel {
            get {
                return _nome_rua_imovel;
            }
            set {
                Onnome_rua_imovelChanging(value);
                ReportPropertyChanging("nome_rua_imovel");
                _nome_rua_imovel = StructuralObject.SetValidValue(value, true, "nome_rua_imovel");
                ReportPropertyChanged("nome_rua_imovel");
                Onnome_rua_imovelChanged();
            }
        }
        private global::System.String _nome_rua_imovel;
        partial void Onnome_rua_imovelChanging(global::System.String value);
        partial void Onnome_rua_imovelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_produto_anp {
            get {
                return _nume_produto_anp;
            }
            set {
                Onnume_produto_anpChanging(value);
                ReportPropertyChanging("nume_produto_anp");
                _nume_produto_anp = StructuralObject.SetValidValue(value, true, "nume_produto_anp");
                ReportPropertyChanged("nume_produto_anp");
                Onnume_produto_anpChanged();
            }
        }
        private global::System.String _nume_produto_anp;
        partial void Onnume_produto_anpChanging(global::System.String value);
        partial void Onnume_produto_anpChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 prox_troca_km {
            get {
                return _prox_troca_km;
            }
            set {
                Onprox_troca_kmChanging(value);
                ReportPropertyChanging("prox_troca_km");
                _prox_troca_km = StructuralObject.SetValidValue(value, "prox_troca_km");
                ReportPropertyChanged("prox_troca_km");
                Onprox_troca_kmChanged();
            }
        }
        private global::System.Int32 _prox_troca_km;
        partial void Onprox_troca_kmChanging(global::System.Int32 value);
        partial void Onprox_troca_kmChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto {
            get {
                return _desc_produto;
            }
            set {
                Ondesc_produtoChanging(value);
                ReportPropertyChanging("desc_produto");
                _desc_produto = StructuralObject.SetValidValue(value, true, "desc_produto");
                ReportPropertyChanged("desc_produto");
                Ondesc_produtoChanged();
            }
        }
        private global::System.String _desc_produto;
        partial void Ondesc_produtoChanging(global::System.String value);
        partial void Ondesc_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_cadastro {
            get {
                return _hora_cadastro;
            }
            set {
                Onhora_cadastroChanging(value);
                ReportPropertyChanging("hora_cadastro");
                _hora_cadastro = StructuralObject.SetValidValue(value, "hora_cadastro");
                ReportPropertyChanged("hora_cadastro");
                Onhora_cadastroChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_cadastro;
        partial void Onhora_cadastroChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_preco {
            get {
                return _hora_preco;
            }
            set {
                Onhora_precoChanging(value);
                ReportPropertyChanging("hora_preco");
                _hora_preco = StructuralObject.SetValidValue(value, "hora_preco");
                ReportPropertyChanged("hora_preco");
                Onhora_precoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_preco;
        partial void Onhora_precoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_precoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_gera_nfe_sem_impostos {
            get {
                return _stat_gera_nfe_sem_impostos;
            }
            set {
                Onstat_gera_nfe_sem_impostosChanging(value);
                ReportPropertyChanging("stat_gera_nfe_sem_impostos");
                _stat_gera_nfe_sem_impostos = StructuralObject.SetValidValue(value, "stat_gera_nfe_sem_impostos");
                ReportPropertyChanged("stat_gera_nfe_sem_impostos");
                Onstat_gera_nfe_sem_impostosChanged();
            }
        }
        private global::System.Boolean _stat_gera_nfe_sem_impostos;
        partial void Onstat_gera_nfe_sem_impostosChanging(global::System.Boolean value);
        partial void Onstat_gera_nfe_sem_impostosChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_mono_un {
            get {
                return _valo_icms_mono_un;
            }
            set {
                Onvalo_icms_mono_unChanging(value);
                ReportPropertyChanging("valo_icms_mono_un");
                _valo_icms_mono_un = StructuralObject.SetValidValue(value, "valo_icms_mono_un");
                ReportPropertyChanged("valo_icms_mono_un");
                Onvalo_icms_mono_unChanged();
            }
        }
        private global::System.Decimal _valo_icms_mono_un;
        partial void Onvalo_icms_mono_unChanging(global::System.Decimal value);
        partial void Onvalo_icms_mono_unChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abre_uf_produtor_importador {
            get {
                return _abre_uf_produtor_importador;
            }
            set {
                Onabre_uf_produtor_importadorChanging(value);
                ReportPropertyChanging("abre_uf_produtor_importador");
                _abre_uf_produtor_importador = StructuralObject.SetValidValue(value, true, "abre_uf_produtor_importador");
                ReportPropertyChanged("abre_uf_produtor_importador");
                Onabre_uf_produtor_importadorChanged();
            }
        }
        private global::System.String _abre_uf_produtor_importador;
        partial void Onabre_uf_produtor_importadorChanging(global::System.String value);
        partial void Onabre_uf_produtor_importadorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_mistura_biodiesel {
            get {
                return _perc_mistura_biodiesel;
            }
            set {
                Onperc_mistura_biodieselChanging(value);
                ReportPropertyChanging("perc_mistura_biodiesel");
                _perc_mistura_biodiesel = StructuralObject.SetValidValue(value, "perc_mistura_biodiesel");
                ReportPropertyChanged("perc_mistura_biodiesel");
                Onperc_mistura_biodieselChanged();
            }
        }
        private global::System.Decimal _perc_mistura_biodiesel;
        partial void Onperc_mistura_biodieselChanging(global::System.Decimal value);
        partial void Onperc_mistura_biodieselChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto_anp {
            get {
                return _desc_produto_anp;
            }
            set {
                Ondesc_produto_anpChanging(value);
                ReportPropertyChanging("desc_produto_anp");
                _desc_produto_anp = StructuralObject.SetValidValue(value, true, "desc_produto_anp");
                ReportPropertyChanged("desc_produto_anp");
                Ondesc_produto_anpChanged();
            }
        }
        private global::System.String _desc_produto_anp;
        partial void Ondesc_produto_anpChanging(global::System.String value);
        partial void Ondesc_produto_anpChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 dias_para_retorno_petvet {
            get {
                return _dias_para_retorno_petvet;
            }
            set {
                Ondias_para_retorno_petvetChanging(value);
                ReportPropertyChanging("dias_para_retorno_petvet");
                _dias_para_retorno_petvet = StructuralObject.SetValidValue(value, "dias_para_retorno_petvet");
                ReportPropertyChanged("dias_para_retorno_petvet");
                Ondias_para_retorno_petvetChanged();
            }
        }
        private global::System.Int16 _dias_para_retorno_petvet;
        partial void Ondias_para_retorno_petvetChanging(global::System.Int16 value);
        partial void Ondias_para_retorno_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_clinico_petvet {
            get {
                return _stat_clinico_petvet;
            }
            set {
                Onstat_clinico_petvetChanging(value);
                ReportPropertyChanging("stat_clinico_petvet");
                _stat_clinico_petvet = StructuralObject.SetValidValue(value, "stat_clinico_petvet");
                ReportPropertyChanged("stat_clinico_petvet");
                Onstat_clinico_petvetChanged();
            }
        }
        private global::System.Boolean _stat_clinico_petvet;
        partial void Onstat_clinico_petvetChanging(global::System.Boolean value);
        partial void Onstat_clinico_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_procedimento_medico {
            get {
                return _stat_procedimento_medico;
            }
            set {
                Onstat_procedimento_medicoChanging(value);
                ReportPropertyChanging("stat_procedimento_medico");
                _stat_procedimento_medico = StructuralObject.SetValidValue(value, "stat_procedimento_medico");
                ReportPropertyChanged("stat_procedimento_medico");
                Onstat_procedimento_medicoChanged();
            }
        }
        private global::System.Boolean _stat_procedimento_medico;
        partial void Onstat_procedimento_medicoChanging(global::System.Boolean value);
        partial void Onstat_procedimento_medicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_servico {
            get {
                return _stat_servico;
            }
            set {
                Onstat_servicoChanging(value);
                ReportPropertyChanging("stat_servico");
                _stat_servico = StructuralObject.SetValidValue(value, "stat_servico");
                ReportPropertyChanged("stat_servico");
                Onstat_servicoChanged();
            }
        }
        private global::System.Boolean _stat_servico;
        partial void Onstat_servicoChanging(global::System.Boolean value);
        partial void Onstat_servicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_reduzido {
            get {
                return _codi_reduzido;
            }
            set {
                Oncodi_reduzidoChanging(value);
                ReportPropertyChanging("codi_reduzido");
                _codi_reduzido = StructuralObject.SetValidValue(value, "codi_reduzido");
                ReportPropertyChanged("codi_reduzido");
                Oncodi_reduzidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_reduzido;
        partial void Oncodi_reduzidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_reduzidoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal peso_kg_unidade {
            get {
                return _peso_kg_unidade;
            }
            set {
                Onpeso_kg_unidadeChanging(value);
                ReportPropertyChanging("peso_kg_unidade");
                _peso_kg_unidade = StructuralObject.SetValidValue(value, "peso_kg_unidade");
                ReportPropertyChanged("peso_kg_unidade");
                Onpeso_kg_unidadeChanged();
            }
        }
        private global::System.Decimal _peso_kg_unidade;
        partial void Onpeso_kg_unidadeChanging(global::System.Decimal value);
        partial void Onpeso_kg_unidadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_cubicagem {
            get {
                return _stat_cubicagem;
            }
            set {
                Onstat_cubicagemChanging(value);
                ReportPropertyChanging("stat_cubicagem");
                _stat_cubicagem = StructuralObject.SetValidValue(value, "stat_cubicagem");
                ReportPropertyChanged("stat_cubicagem");
                Onstat_cubicagemChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_cubicagem;
        partial void Onstat_cubicagemChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_cubicagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_vacina_petvet {
            get {
                return _stat_vacina_petvet;
            }
            set {
                Onstat_vacina_petvetChanging(value);
                ReportPropertyChanging("stat_vacina_petvet");
                _stat_vacina_petvet = StructuralObject.SetValidValue(value, "stat_vacina_petvet");
                ReportPropertyChanged("stat_vacina_petvet");
                Onstat_vacina_petvetChanged();
            }
        }
        private global::System.Boolean _stat_vacina_petvet;
        partial void Onstat_vacina_petvetChanging(global::System.Boolean value);
        partial void Onstat_vacina_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_vermifugo_petvet {
            get {
                return _stat_vermifugo_petvet;
            }
            set {
                Onstat_vermifugo_petvetChanging(value);
                ReportPropertyChanging("stat_vermifugo_petvet");
                _stat_vermifugo_petvet = StructuralObject.SetValidValue(value, "stat_vermifugo_petvet");
                ReportPropertyChanged("stat_vermifugo_petvet");
                Onstat_vermifugo_petvetChanged();
            }
        }
        private global::System.Boolean _stat_vermifugo_petvet;
        partial void Onstat_vermifugo_petvetChanging(global::System.Boolean value);
        partial void Onstat_vermifugo_petvetChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_mono_retencao_un {
            get {
                return _valo_icms_mono_retencao_un;
            }
            set {
                Onvalo_icms_mono_retencao_unChanging(value);
                ReportPropertyChanging("valo_icms_mono_retencao_un");
                _valo_icms_mono_retencao_un = StructuralObject.SetValidValue(value, "valo_icms_mono_retencao_un");
                ReportPropertyChanged("valo_icms_mono_retencao_un");
                Onvalo_icms_mono_retencao_unChanged();
            }
        }
        private global::System.Decimal _valo_icms_mono_retencao_un;
        partial void Onvalo_icms_mono_retencao_unChanging(global::System.Decimal value);
        partial void Onvalo_icms_mono_retencao_unChanged();
    
        #endregion
    }
}
