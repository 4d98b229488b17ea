using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_nfe_item : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new fiscal_nfe_item object.
        /// </summary>
        /// <param name="codi_nfe_item">Initial value of the codi_nfe_item property.</param>
        /// <param name="perc_aliq_icms_credito_sn">Initial value of the perc_aliq_icms_credito_sn property.</param>
        /// <param name="valo_icms_credito_sn">Initial value of the valo_icms_credito_sn property.</param>
        /// <param name="valo_bc_icms_st_retido">Initial value of the valo_bc_icms_st_retido property.</param>
        /// <param name="perc_aliq_icms_st_retido">Initial value of the perc_aliq_icms_st_retido property.</param>
        /// <param name="valo_bc_icms_st_proprio">Initial value of the valo_bc_icms_st_proprio property.</param>
        /// <param name="valo_icms_st_substituto">Initial value of the valo_icms_st_substituto property.</param>
        /// <param name="valo_bc_icms_uf_destino">Initial value of the valo_bc_icms_uf_destino property.</param>
        /// <param name="perc_fcp_uf_destino">Initial value of the perc_fcp_uf_destino property.</param>
        /// <param name="perc_icms_uf_destino">Initial value of the perc_icms_uf_destino property.</param>
        /// <param name="perc_icms_interestadual">Initial value of the perc_icms_interestadual property.</param>
        /// <param name="prec_unitario_venda">Initial value of the prec_unitario_venda property.</param>
        /// <param name="stat_estim_simp_mt">Initial value of the stat_estim_simp_mt property.</param>
        /// <param name="valo_icms_mono_un">Initial value of the valo_icms_mono_un property.</param>
        /// <param name="valo_icms_mono_retencao_un">Initial value of the valo_icms_mono_retencao_un property.</param>
        /// <param name="perc_mistura_biodiesel">Initial value of the perc_mistura_biodiesel property.</param>
        /// <param name="indi_importacao_combustivel">Initial value of the indi_importacao_combustivel property.</param>
        public static fiscal_nfe_item Createfiscal_nfe_item(global::System.Int32 codi_nfe_item, global::System.Decimal perc_aliq_icms_credito_sn, global::System.Decimal valo_icms_credito_sn, global::System.Decimal valo_bc_icms_st_retido, global::System.Decimal perc_aliq_icms_st_retido, global::System.Decimal valo_bc_icms_st_proprio, global::System.Decimal valo_icms_st_substituto, global::System.Decimal valo_bc_icms_uf_destino, global::System.Decimal perc_fcp_uf_destino, global::System.Decimal perc_icms_uf_destino, global::System.Decimal perc_icms_interestadual, global::System.Decimal prec_unitario_venda, global::System.Boolean stat_estim_simp_mt, global::System.Decimal valo_icms_mono_un, global::System.Decimal valo_icms_mono_retencao_un, global::System.Decimal perc_mistura_biodiesel, global::System.SByte indi_importacao_combustivel)
        {
            fiscal_nfe_item fiscal_nfe_item = new fiscal_nfe_item();
            fiscal_nfe_item.codi_nfe_item = codi_nfe_item;
            fiscal_nfe_item.perc_aliq_icms_credito_sn = perc_aliq_icms_credito_sn;
            fiscal_nfe_item.valo_icms_credito_sn = valo_icms_credito_sn;
            fiscal_nfe_item.valo_bc_icms_st_retido = valo_bc_icms_st_retido;
            fiscal_nfe_item.perc_aliq_icms_st_retido = perc_aliq_icms_st_retido;
            fiscal_nfe_item.valo_bc_icms_st_proprio = valo_bc_icms_st_proprio;
            fiscal_nfe_item.valo_icms_st_substituto = valo_icms_st_substituto;
            fiscal_nfe_item.valo_bc_icms_uf_destino = valo_bc_icms_uf_destino;
            fiscal_nfe_item.perc_fcp_uf_destino = perc_fcp_uf_destino;
            fiscal_nfe_item.perc_icms_uf_destino = perc_icms_uf_destino;
            fiscal_nfe_item.perc_icms_interestadual = perc_icms_interestadual;
            fiscal_nfe_item.prec_unitario_venda = prec_unitario_venda;
            fiscal_nfe_item.stat_estim_simp_mt = stat_estim_simp_mt;
            fiscal_nfe_item.valo_icms_mono_un = valo_icms_mono_un;
            fiscal_nfe_item.valo_icms_mono_retencao_un = valo_icms_mono_retencao_un;
            fiscal_nfe_item.perc_mistura_biodiesel = perc_mistura_biodiesel;
            fiscal_nfe_item.indi_importacao_combustivel = indi_importacao_combustivel;
            return fiscal_nfe_item;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe_item
        {
            get
            {
                return _codi_nfe_item;
            }
            set
            {
                if (_codi_nfe_item != value)
                {
                    Oncodi_nfe_itemChanging(value);
                    ReportPropertyChanging("codi_nfe_item");
                    _codi_nfe_item = StructuralObject.SetValidValue(value, "codi_nfe_item");
                    ReportPropertyChanged("codi_nfe_item");
                    Oncodi_nfe_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_item;
        partial void Oncodi_nfe_itemChanging(global::System.Int32 value);
        partial void Oncodi_nfe_itemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_item
        {
            get
            {
                return _nume_item;
            }
            set
            {
                Onume_itemChanging(value);
                ReportPropertyChanging("nume_item");
                _nume_item = StructuralObject.SetValidValue(value, "nume_item");
                ReportPropertyChanged("nume_item");
                Onume_itemChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_item;
        partial void Onume_itemChanging(Nullable<global::System.Int16> value);
        partial void Onume_itemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_peca_reposicaoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                Oncodi_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
                Oncodi_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_barras_produto
        {
            get
            {
                return _nume_codigo_barras_produto;
            }
            set
            {
                Onume_codigo_barras_produtoChanging(value);
                ReportPropertyChanging("nume_codigo_barras_produto");
                _nume_codigo_barras_produto = StructuralObject.SetValidValue(value, true, "nume_codigo_barras_produto");
                ReportPropertyChanged("nume_codigo_barras_produto");
                Onume_codigo_barras_produtoChanged();
            }
        }
        private global::System.String _nume_codigo_barras_produto;
        partial void Onume_codigo_barras_produtoChanging(global::System.String value);
        partial void Onume_codigo_barras_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_produto
        {
            get
            {
                return _nome_produto;
            }
            set
            {
                Onome_produtoChanging(value);
                ReportPropertyChanging("nome_produto");
                _nome_produto = StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
                Onome_produtoChanged();
            }
        }
        private global::System.String _nome_produto;
        partial void Onome_produtoChanging(global::System.String value);
        partial void Onome_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                Onunid_medidaChanging(value);
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
                Onunid_medidaChanged();
            }
        }
        private global::System.String _unid_medida;
        partial void Onunid_medidaChanging(global::System.String value);
        partial void Onunid_medidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                Oncodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Oncodi_combinacao_tributariaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_tributariaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_ncm
        {
            get
            {
                return _codi_ncm;
            }
            set
            {
                Oncodi_ncmChanging(value);
                ReportPropertyChanging("codi_ncm");
                _codi_ncm = StructuralObject.SetValidValue(value, "codi_ncm");
                ReportPropertyChanged("codi_ncm");
                Oncodi_ncmChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_ncm;
        partial void Oncodi_ncmChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_ncmChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                Onume_ncmChanging(value);
                ReportPropertyChanging("nume_ncm");
                _nume_ncm = StructuralObject.SetValidValue(value, true, "nume_ncm");
                ReportPropertyChanged("nume_ncm");
                Onume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void Onume_ncmChanging(global::System.String value);
        partial void Onume_ncmChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                Oncodi_cfopChanging(value);
                ReportPropertyChanging("codi_cfop");
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                Oncodi_cfopChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_origem_mercadoria
        {
            get
            {
                return _codi_origem_mercadoria;
            }
            set
            {
                Oncodi_origem_mercadoriaChanging(value);
                ReportPropertyChanging("codi_origem_mercadoria");
                _codi_origem_mercadoria = StructuralObject.SetValidValue(value, "codi_origem_mercadoria");
                ReportPropertyChanged("codi_origem_mercadoria");
                Oncodi_origem_mercadoriaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_origem_mercadoria;
        partial void Oncodi_origem_mercadoriaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_origem_mercadoriaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_item
        {
            get
            {
                return _qtde_item;
            }
            set
            {
                Onqtde_itemChanging(value);
                ReportPropertyChanging("qtde_item");
                _qtde_item = StructuralObject.SetValidValue(value, "qtde_item");
                ReportPropertyChanged("qtde_item");
                Onqtde_itemChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_item;
        partial void Onqtde_itemChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_itemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_unitarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total;
        partial void Onvalo_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_totalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cst_icms
        {
            get
            {
                return _codi_cst_icms;
            }
            set
            {
                Oncodi_cst_icmsChanging(value);
                ReportPropertyChanging("codi_cst_icms");
                _codi_cst_icms = StructuralObject.SetValidValue(value, "codi_cst_icms");
                ReportPropertyChanged("codi_cst_icms");
                Oncodi_cst_icmsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cst_icms;
        partial void Oncodi_cst_icmsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cst_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_csosn_icms
        {
            get
            {
                return _codi_csosn_icms;
            }
            set
            {
                Oncodi_csosn_icmsChanging(value);
                ReportPropertyChanging("codi_csosn_icms");
                _codi_csosn_icms = StructuralObject.SetValidValue(value, "codi_csosn_icms");
                ReportPropertyChanged("codi_csosn_icms");
                Oncodi_csosn_icmsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_csosn_icms;
        partial void Oncodi_csosn_icmsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_csosn_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_modalidade_bc_icms
        {
            get
            {
                return _codi_modalidade_bc_icms;
            }
            set
            {
                Oncodi_modalidade_bc_icmsChanging(value);
                ReportPropertyChanging("codi_modalidade_bc_icms");
                _codi_modalidade_bc_icms = StructuralObject.SetValidValue(value, "codi_modalidade_bc_icms");
                ReportPropertyChanged("codi_modalidade_bc_icms");
                Oncodi_modalidade_bc_icmsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_modalidade_bc_icms;
        partial void Oncodi_modalidade_bc_icmsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_modalidade_bc_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_icms
        {
            get
            {
                return _valo_bc_icms;
            }
            set
            {
                Onvalo_bc_icmsChanging(value);
                ReportPropertyChanging("valo_bc_icms");
                _valo_bc_icms = StructuralObject.SetValidValue(value, "valo_bc_icms");
                ReportPropertyChanged("valo_bc_icms");
                Onvalo_bc_icmsChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_icms;
        partial void Onvalo_bc_icmsChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_bc_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_aliq_icms
        {
            get
            {
                return _perc_aliq_icms;
            }
            set
            {
                Onperc_aliq_icmsChanging(value);
                ReportPropertyChanging("perc_aliq_icms");
                _perc_aliq_icms = StructuralObject.SetValidValue(value, "perc_aliq_icms");
                ReportPropertyChanged("perc_aliq_icms");
                Onperc_aliq_icmsChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_aliq_icms;
        partial void Onperc_aliq_icmsChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_aliq_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_reducao_bc_icms
        {
            get
            {
                return _perc_reducao_bc_icms;
            }
            set
            {
                Onperc_reducao_bc_icmsChanging(value);
                ReportPropertyChanging("perc_reducao_bc_icms");
                _perc_reducao_bc_icms = StructuralObject.SetValidValue(value, "perc_reducao_bc_icms");
                ReportPropertyChanged("perc_reducao_bc_icms");
                Onperc_reducao_bc_icmsChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_reducao_bc_icms;
        partial void Onperc_reducao_bc_icmsChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_reducao_bc_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                Onvalo_icmsChanging(value);
                ReportPropertyChanging("valo_icms");
                _valo_icms = StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
                Onvalo_icmsChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_icms;
        partial void Onvalo_icmsChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_icms_credito_sn
        {
            get
            {
                return _perc_aliq_icms_credito_sn;
            }
            set
            {
                Onperc_aliq_icms_credito_snChanging(value);
                ReportPropertyChanging("perc_aliq_icms_credito_sn");
                _perc_aliq_icms_credito_sn = StructuralObject.SetValidValue(value, "perc_aliq_icms_credito_sn");
                ReportPropertyChanged("perc_aliq_icms_credito_sn");
                Onperc_aliq_icms_credito_snChanged();
            }
        }
        private global::System.Decimal _perc_aliq_icms_credito_sn;
        partial void Onperc_aliq_icms_credito_snChanging(global::System.Decimal value);
        partial void Onperc_aliq_icms_credito_snChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_credito_sn
        {
            get
            {
                return _valo_icms_credito_sn;
            }
            set
            {
                Onvalo_icms_credito_snChanging(value);
                ReportPropertyChanging("valo_icms_credito_sn");
                _valo_icms_credito_sn = StructuralObject.SetValidValue(value, "valo_icms_credito_sn");
                ReportPropertyChanged("valo_icms_credito_sn");
                Onvalo_icms_credito_snChanged();
            }
        }
        private global::System.Decimal _valo_icms_credito_sn;
        partial void Onvalo_icms_credito_snChanging(global::System.Decimal value);
        partial void Onvalo_icms_credito_snChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_modalidade_bc_icms_st
        {
            get
            {
                return _codi_modalidade_bc_icms_st;
            }
            set
            {
                Oncodi_modalidade_bc_icms_stChanging(value);
                ReportPropertyChanging("codi_modalidade_bc_icms_st");
                _codi_modalidade_bc_icms_st = StructuralObject.SetValidValue(value, "codi_modalidade_bc_icms_st");
                ReportPropertyChanged("codi_modalidade_bc_icms_st");
                Oncodi_modalidade_bc_icms_stChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_modalidade_bc_icms_st;
        partial void Oncodi_modalidade_bc_icms_stChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_modalidade_bc_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_icms_st
        {
            get
            {
                return _valo_bc_icms_st;
            }
            set
            {
                Onvalo_bc_icms_stChanging(value);
                ReportPropertyChanging("valo_bc_icms_st");
                _valo_bc_icms_st = StructuralObject.SetValidValue(value, "valo_bc_icms_st");
                ReportPropertyChanged("valo_bc_icms_st");
                Onvalo_bc_icms_stChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_icms_st;
        partial void Onvalo_bc_icms_stChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_bc_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_valor_agregado_icms_st
        {
            get
            {
                return _perc_valor_agregado_icms_st;
            }
            set
            {
                Onperc_valor_agregado_icms_stChanging(value);
                ReportPropertyChanging("perc_valor_agregado_icms_st");
                _perc_valor_agregado_icms_st = StructuralObject.SetValidValue(value, "perc_valor_agregado_icms_st");
                ReportPropertyChanged("perc_valor_agregado_icms_st");
                Onperc_valor_agregado_icms_stChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_valor_agregado_icms_st;
        partial void Onperc_valor_agregado_icms_stChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_valor_agregado_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_reducao_bc_icms_st
        {
            get
            {
                return _perc_reducao_bc_icms_st;
            }
            set
            {
                Onperc_reducao_bc_icms_stChanging(value);
                ReportPropertyChanging("perc_reducao_bc_icms_st");
                _perc_reducao_bc_icms_st = StructuralObject.SetValidValue(value, "perc_reducao_bc_icms_st");
                ReportPropertyChanged("perc_reducao_bc_icms_st");
                Onperc_reducao_bc_icms_stChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_reducao_bc_icms_st;
        partial void Onperc_reducao_bc_icms_stChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_reducao_bc_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_icms_st
        {
            get
            {
                return _valo_icms_st;
            }
            set
            {
                Onvalo_icms_stChanging(value);
                ReportPropertyChanging("valo_icms_st");
                _valo_icms_st = StructuralObject.SetValidValue(value, "valo_icms_st");
                ReportPropertyChanged("valo_icms_st");
                Onvalo_icms_stChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_icms_st;
        partial void Onvalo_icms_stChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_aliq_icms_st
        {
            get
            {
                return _perc_aliq_icms_st;
            }
            set
            {
                Onperc_aliq_icms_stChanging(value);
                ReportPropertyChanging("perc_aliq_icms_st");
                _perc_aliq_icms_st = StructuralObject.SetValidValue(value, "perc_aliq_icms_st");
                ReportPropertyChanged("perc_aliq_icms_st");
                Onperc_aliq_icms_stChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_aliq_icms_st;
        partial void Onperc_aliq_icms_stChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_aliq_icms_stChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_bc_icms_st_retido
        {
            get
            {
                return _valo_bc_icms_st_retido;
            }
            set
            {
                Onvalo_bc_icms_st_retidoChanging(value);
                ReportPropertyChanging("valo_bc_icms_st_retido");
                _valo_bc_icms_st_retido = StructuralObject.SetValidValue(value, "valo_bc_icms_st_retido");
                ReportPropertyChanged("valo_bc_icms_st_retido");
                Onvalo_bc_icms_st_retidoChanged();
            }
        }
        private global::System.Decimal _valo_bc_icms_st_retido;
        partial void Onvalo_bc_icms_st_retidoChanging(global::System.Decimal value);
        partial void Onvalo_bc_icms_st_retidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_icms_st_retido
        {
            get
            {
                return _perc_aliq_icms_st_retido;
            }
            set
            {
                Onperc_aliq_icms_st_retidoChanging(value);
                ReportPropertyChanging("perc_aliq_icms_st_retido");
                _perc_aliq_icms_st_retido = StructuralObject.SetValidValue(value, "perc_aliq_icms_st_retido");
                ReportPropertyChanged("perc_aliq_icms_st_retido");
                Onperc_aliq_icms_st_retidoChanged();
            }
        }
        private global::System.Decimal _perc_aliq_icms_st_retido;
        partial void Onperc_aliq_icms_st_retidoChanging(global::System.Decimal value);
        partial void Onperc_aliq_icms_st_retidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_bc_icms_st_proprio
        {
            get
            {
                return _valo_bc_icms_st_proprio;
            }
            set
            {
                Onvalo_bc_icms_st_proprioChanging(value);
                ReportPropertyChanging("valo_bc_icms_st_proprio");
                _valo_bc_icms_st_proprio = StructuralObject.SetValidValue(value, "valo_bc_icms_st_proprio");
                ReportPropertyChanged("valo_bc_icms_st_proprio");
                Onvalo_bc_icms_st_proprioChanged();
            }
        }
        private global::System.Decimal _valo_bc_icms_st_proprio;
        partial void Onvalo_bc_icms_st_proprioChanging(global::System.Decimal value);
        partial void Onvalo_bc_icms_st_proprioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_st_substituto
        {
            get
            {
                return _valo_icms_st_substituto;
            }
            set
            {
                Onvalo_icms_st_substitutoChanging(value);
                ReportPropertyChanging("valo_icms_st_substituto");
                _valo_icms_st_substituto = StructuralObject.SetValidValue(value, "valo_icms_st_substituto");
                ReportPropertyChanged("valo_icms_st_substituto");
                Onvalo_icms_st_substitutoChanged();
            }
        }
        private global::System.Decimal _valo_icms_st_substituto;
        partial void Onvalo_icms_st_substitutoChanging(global::System.Decimal value);
        partial void Onvalo_icms_st_substitutoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_bc_icms_uf_destino
        {
            get
            {
                return _valo_bc_icms_uf_destino;
            }
            set
            {
                Onvalo_bc_icms_uf_destinoChanging(value);
                ReportPropertyChanging("valo_bc_icms_uf_destino");
                _valo_bc_icms_uf_destino = StructuralObject.SetValidValue(value, "valo_bc_icms_uf_destino");
                ReportPropertyChanged("valo_bc_icms_uf_destino");
                Onvalo_bc_icms_uf_destinoChanged();
            }
        }
        private global::System.Decimal _valo_bc_icms_uf_destino;
        partial void Onvalo_bc_icms_uf_destinoChanging(global::System.Decimal value);
        partial void Onvalo_bc_icms_uf_destinoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_fcp_uf_destino
        {
            get
            {
                return _perc_fcp_uf_destino;
            }
            set
            {
                Onperc_fcp_uf_destinoChanging(value);
                ReportPropertyChanging("perc_fcp_uf_destino");
                _perc_fcp_uf_destino = StructuralObject.SetValidValue(value, "perc_fcp_uf_destino");
                ReportPropertyChanged("perc_fcp_uf_destino");
                Onperc_fcp_uf_destinoChanged();
            }
        }
        private global::System.Decimal _perc_fcp_uf_destino;
        partial void Onperc_fcp_uf_destinoChanging(global::System.Decimal value);
        partial void Onperc_fcp_uf_destinoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_icms_uf_destino
        {
            get
            {
                return _perc_icms_uf_destino;
            }
            set
            {
                Onperc_icms_uf_destinoChanging(value);
                ReportPropertyChanging("perc_icms_uf_destino");
                _perc_icms_uf_destino = StructuralObject.SetValidValue(value, "perc_icms_uf_destino");
                ReportPropertyChanged("perc_icms_uf_destino");
                Onperc_icms_uf_destinoChanged();
            }
        }
        private global::System.Decimal _perc_icms_uf_destino;
        partial void Onperc_icms_uf_destinoChanging(global::System.Decimal value);
        partial void Onperc_icms_uf_destinoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_icms_interestadual
        {
            get
            {
                return _perc_icms_interestadual;
            }
            set
            {
                Onperc_icms_interestadualChanging(value);
                ReportPropertyChanging("perc_icms_interestadual");
                _perc_icms_interestadual = StructuralObject.SetValidValue(value, "perc_icms_interestadual");
                ReportPropertyChanged("perc_icms_interestadual");
                Onperc_icms_interestadualChanged();
            }
        }
        private global::System.Decimal _perc_icms_interestadual;
        partial void Onperc_icms_interestadualChanging(global::System.Decimal value);
        partial void Onperc_icms_interestadualChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cst_ipi
        {
            get
            {
                return _codi_cst_ipi;
            }
            set
            {
                Oncodi_cst_ipiChanging(value);
                ReportPropertyChanging("codi_cst_ipi");
                _codi_cst_ipi = StructuralObject.SetValidValue(value, "codi_cst_ipi");
                ReportPropertyChanged("codi_cst_ipi");
                Oncodi_cst_ipiChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cst_ipi;
        partial void Oncodi_cst_ipiChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cst_ipiChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_ipi
        {
            get
            {
                return _valo_bc_ipi;
            }
            set
            {
                Onvalo_bc_ipiChanging(value);
                ReportPropertyChanging("valo_bc_ipi");
                _valo_bc_ipi = StructuralObject.SetValidValue(value, "valo_bc_ipi");
                ReportPropertyChanged("valo_bc_ipi");
                Onvalo_bc_ipiChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_ipi;
        partial void Onvalo_bc_ipiChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_bc_ipiChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_ipi
        {
            get
            {
                return _valo_ipi;
            }
            set
            {
                Onvalo_ipiChanging(value);
                ReportPropertyChanging("valo_ipi");
                _valo_ipi = StructuralObject.SetValidValue(value, "valo_ipi");
                ReportPropertyChanged("valo_ipi");
                Onvalo_ipiChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_ipi;
        partial void Onvalo_ipiChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_ipiChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_aliq_ipi
        {
            get
            {
                return _perc_aliq_ipi;
            }
            set
            {
                Onperc_aliq_ipiChanging(value);
                ReportPropertyChanging("perc_aliq_ipi");
                _perc_aliq_ipi = StructuralObject.SetValidValue(value, "perc_aliq_ipi");
                ReportPropertyChanged("perc_aliq_ipi");
                Onperc_aliq_ipiChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_aliq_ipi;
        partial void Onperc_aliq_ipiChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_aliq_ipiChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cst_pis
        {
            get
            {
                return _codi_cst_pis;
            }
            set
            {
                Oncodi_cst_pisChanging(value);
                ReportPropertyChanging("codi_cst_pis");
                _codi_cst_pis = StructuralObject.SetValidValue(value, "codi_cst_pis");
                ReportPropertyChanged("codi_cst_pis");
                Oncodi_cst_pisChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cst_pis;
        partial void Oncodi_cst_pisChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cst_pisChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_pis
        {
            get
            {
                return _valo_pis;
            }
            set
            {
                Onvalo_pisChanging(value);
                ReportPropertyChanging("valo_pis");
                _valo_pis = StructuralObject.SetValidValue(value, "valo_pis");
                ReportPropertyChanged("valo_pis");
                Onvalo_pisChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_pis;
        partial void Onvalo_pisChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_pisChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_pis
        {
            get
            {
                return _valo_bc_pis;
            }
            set
            {
                Onvalo_bc_pisChanging(value);
                ReportPropertyChanging("valo_bc_pis");
                _valo_bc_pis = StructuralObject.SetValidValue(value, "valo_bc_pis");
                ReportPropertyChanged("valo_bc_pis");
                Onvalo_bc_pisChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_pis;
        partial void Onvalo_bc_pisChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_bc_pisChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_aliq_pis
        {
            get
            {
                return _perc_aliq_pis;
            }
            set
            {
                Onperc_aliq_pisChanging(value);
                ReportPropertyChanging("perc_aliq_pis");
                _perc_aliq_pis = StructuralObject.SetValidValue(value, "perc_aliq_pis");
                ReportPropertyChanged("perc_aliq_pis");
                Onperc_aliq_pisChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_aliq_pis;
        partial void Onperc_aliq_pisChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_aliq_pisChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cst_cofins
        {
            get
            {
                return _codi_cst_cofins;
            }
            set
            {
                Oncodi_cst_cofinsChanging(value);
                ReportPropertyChanging("codi_cst_cofins");
                _codi_cst_cofins = StructuralObject.SetValidValue(value, "codi_cst_cofins");
                ReportPropertyChanged("codi_cst_cofins");
                Oncodi_cst_cofinsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cst_cofins;
        partial void Oncodi_cst_cofinsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cst_cofinsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_cofins
        {
            get
            {
                return _valo_cofins;
            }
            set
            {
                Onvalo_cofinsChanging(value);
                ReportPropertyChanging("valo_cofins");
                _valo_cofins = StructuralObject.SetValidValue(value, "valo_cofins");
                ReportPropertyChanged("valo_cofins");
                Onvalo_cofinsChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_cofins;
        partial void Onvalo_cofinsChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_cofinsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bc_cofins
        {
            get
            {
                return _valo_bc_cofins;
            }
            set
            {
                Onvalo_bc_cofinsChanging(value);
                ReportPropertyChanging("valo_bc_cofins");
                _valo_bc_cofins = StructuralObject.SetValidValue(value, "valo_bc_cofins");
                ReportPropertyChanged("valo_bc_cofins");
                Onvalo_bc_cofinsChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bc_cofins;
        partial void Onvalo_bc_cofinsChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_bc_cofinsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_aliq_cofins
        {
            get
            {
                return _perc_aliq_cofins;
            }
            set
            {
                Onperc_aliq_cofinsChanging(value);
                ReportPropertyChanging("perc_aliq_cofins");
                _perc_aliq_cofins = StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                ReportPropertyChanged("perc_aliq_cofins");
                Onperc_aliq_cofinsChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_aliq_cofins;
        partial void Onperc_aliq_cofinsChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_aliq_cofinsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_frete
        {
            get
            {
                return _valo_frete;
            }
            set
            {
                Onvalo_freteChanging(value);
                ReportPropertyChanging("valo_frete");
                _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
                Onvalo_freteChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_frete;
        partial void Onvalo_freteChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_freteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_seguro
        {
            get
            {
                return _valo_seguro;
            }
            set
            {
                Onvalo_seguroChanging(value);
                ReportPropertyChanging("valo_seguro");
                _valo_seguro = StructuralObject.SetValidValue(value, "valo_seguro");
                ReportPropertyChanged("valo_seguro");
                Onvalo_seguroChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_seguro;
        partial void Onvalo_seguroChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_seguroChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_outro
        {
            get
            {
                return _valo_outro;
            }
            set
            {
                Onvalo_outroChanging(value);
                ReportPropertyChanging("valo_outro");
                _valo_outro = StructuralObject.SetValidValue(value, "valo_outro");
                ReportPropertyChanged("valo_outro");
                Onvalo_outroChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_outro;
        partial void Onvalo_outroChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_outroChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_por_unidade_nf
        {
            get
            {
                return _qtde_por_unidade_nf;
            }
            set
            {
                Onqtde_por_unidade_nfChanging(value);
                ReportPropertyChanging("qtde_por_unidade_nf");
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                ReportPropertyChanged("qtde_por_unidade_nf");
                Onqtde_por_unidade_nfChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_por_unidade_nf;
        partial void Onqtde_por_unidade_nfChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_por_unidade_nfChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_entrada_unitaria
        {
            get
            {
                return _qtde_entrada_unitaria;
            }
            set
            {
                Onqtde_entrada_unitariaChanging(value);
                ReportPropertyChanging("qtde_entrada_unitaria");
                _qtde_entrada_unitaria = StructuralObject.SetValidValue(value, "qtde_entrada_unitaria");
                ReportPropertyChanged("qtde_entrada_unitaria");
                Onqtde_entrada_unitariaChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_entrada_unitaria;
        partial void Onqtde_entrada_unitariaChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_entrada_unitariaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario_venda
        {
            get
            {
                return _prec_unitario_venda;
            }
            set
            {
                Onprec_unitario_vendaChanging(value);
                ReportPropertyChanging("prec_unitario_venda");
                _prec_unitario_venda = StructuralObject.SetValidValue(value, "prec_unitario_venda");
                ReportPropertyChanged("prec_unitario_venda");
                Onprec_unitario_vendaChanged();
            }
        }
        private global::System.Decimal _prec_unitario_venda;
        partial void Onprec_unitario_vendaChanging(global::System.Decimal value);
        partial void Onprec_unitario_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_anp
        {
            get
            {
                return _nume_codigo_anp;
            }
            set
            {
                Onnume_codigo_anpChanging(value);
                ReportPropertyChanging("nume_codigo_anp");
                _nume_codigo_anp = StructuralObject.SetValidValue(value, true, "nume_codigo_anp");
                ReportPropertyChanged("nume_codigo_anp");
                Onnume_codigo_anpChanged();
            }
        }
        private global::System.String _nume_codigo_anp;
        partial void Onnume_codigo_anpChanging(global::System.String value);
        partial void Onnume_codigo_anpChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto_anp
        {
            get
            {
                return _desc_produto_anp;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abre_uf_consumo
        {
            get
            {
                return _abre_uf_consumo;
            }
            set
            {
                Onabre_uf_consumoChanging(value);
                ReportPropertyChanging("abre_uf_consumo");
                _abre_uf_consumo = StructuralObject.SetValidValue(value, true, "abre_uf_consumo");
                ReportPropertyChanged("abre_uf_consumo");
                Onabre_uf_consumoChanged();
            }
        }
        private global::System.String _abre_uf_consumo;
        partial void Onabre_uf_consumoChanging(global::System.String value);
        partial void Onabre_uf_consumoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                Oncodi_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                Oncodi_natureza_receita_pis_cofinsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
        partial void Oncodi_natureza_receita_pis_cofinsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_natureza_receita_pis_cofinsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_estim_simp_mt
        {
            get
            {
                return _stat_estim_simp_mt;
            }
            set
            {
                Onstat_estim_simp_mtChanging(value);
                ReportPropertyChanging("stat_estim_simp_mt");
                _stat_estim_simp_mt = StructuralObject.SetValidValue(value, "stat_estim_simp_mt");
                ReportPropertyChanged("stat_estim_simp_mt");
                Onstat_estim_simp_mtChanged();
            }
        }
        private global::System.Boolean _stat_estim_simp_mt;
        partial void Onstat_estim_simp_mtChanging(global::System.Boolean value);
        partial void Onstat_estim_simp_mtChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pedido_compra
        {
            get
            {
                return _nume_pedido_compra;
            }
            set
            {
                Onnume_pedido_compraChanging(value);
                ReportPropertyChanging("nume_pedido_compra");
                _nume_pedido_compra = StructuralObject.SetValidValue(value, true, "nume_pedido_compra");
                ReportPropertyChanged("nume_pedido_compra");
                Onnume_pedido_compraChanged();
            }
        }
        private global::System.String _nume_pedido_compra;
        partial void Onnume_pedido_compraChanging(global::System.String value);
        partial void Onnume_pedido_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> qtde_item_pedido_compra
        {
            get
            {
                return _qtde_item_pedido_compra;
            }
            set
            {
                Onqtde_item_pedido_compraChanging(value);
                ReportPropertyChanging("qtde_item_pedido_compra");
                _qtde_item_pedido_compra = StructuralObject.SetValidValue(value, "qtde_item_pedido_compra");
                ReportPropertyChanged("qtde_item_pedido_compra");
                Onqtde_item_pedido_compraChanged();
            }
        }
        private Nullable<global::System.Int16> _qtde_item_pedido_compra;
        partial void Onqtde_item_pedido_compraChanging(Nullable<global::System.Int16> value);
        partial void Onqtde_item_pedido_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_mono_un
        {
            get
            {
                return _valo_icms_mono_un;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms_mono_retencao_un
        {
            get
            {
                return _valo_icms_mono_retencao_un;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_mistura_biodiesel
        {
            get
            {
                return _perc_mistura_biodiesel;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte indi_importacao_combustivel
        {
            get
            {
                return _indi_importacao_combustivel;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abre_uf_produtor_importador
        {
            get
            {
                return _abre_uf_produtor_importador;
            }
            set
            {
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

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_validade_item
        {
            get
            {
                return _data_validade_item;
            }
            set
            {
                Ondata_validade_itemChanging(value);
                ReportPropertyChanging("data_validade_item");
                _data_validade_item = StructuralObject.SetValidValue(value, "data_validade_item");
                ReportPropertyChanged("data_validade_item");
                Ondata_validade_itemChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_validade_item;
        partial void Ondata_validade_itemChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_validade_itemChanged();

        #endregion
    
    }

    #endregion
    
}
