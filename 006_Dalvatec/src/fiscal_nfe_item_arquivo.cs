using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_item_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_nfe_item_arquivo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe_item_arquivo object.
        /// </summary>
        /// <param name="codi_nfe_item">Initial value of the codi_nfe_item property.</param>
        /// <param name="perc_aliq_icms_credito_sn">Initial value of the perc_aliq_icms_credito_sn property.</param>
        /// <param name="valo_icms_credito_sn">Initial value of the valo_icms_credito_sn property.</param>
        /// <param name="valo_bc_icms_st_retido">Initial value of the valo_bc_icms_st_retido property.</param>
        /// <param name="perc_aliq_icms_st_retido">Initial value of the perc_aliq_icms_st_retido property.</param>
        /// <param name="valo_bc_icms_st_proprio">Initial value of the valo_bc_icms_st_proprio property.</param>
        /// <param name="valo_icms_st_substituto">Initial value of the valo_icms_st_substituto property.</param>
        /// <param name="prec_unitario_venda">Initial value of the prec_unitario_venda property.</param>
        /// <param name="stat_estim_simp_mt">Initial value of the stat_estim_simp_mt property.</param>
        /// <param name="valo_icms_mono_un">Initial value of the valo_icms_mono_un property.</param>
        /// <param name="valo_icms_mono_retencao_un">Initial value of the valo_icms_mono_retencao_un property.</param>
        /// <param name="perc_mistura_biodiesel">Initial value of the perc_mistura_biodiesel property.</param>
        /// <param name="indi_importacao_combustivel">Initial value of the indi_importacao_combustivel property.</param>
        public static fiscal_nfe_item_arquivo Createfiscal_nfe_item_arquivo(global::System.Int32 codi_nfe_item, global::System.Decimal perc_aliq_icms_credito_sn, global::System.Decimal valo_icms_credito_sn, global::System.Decimal valo_bc_icms_st_retido, global::System.Decimal perc_aliq_icms_st_retido, global::System.Decimal valo_bc_icms_st_proprio, global::System.Decimal valo_icms_st_substituto, global::System.Decimal prec_unitario_venda, global::System.Boolean stat_estim_simp_mt, global::System.Decimal valo_icms_mono_un, global::System.Decimal valo_icms_mono_retencao_un, global::System.Decimal perc_mistura_biodiesel, global::System.SByte indi_importacao_combustivel)
        {
            fiscal_nfe_item_arquivo fiscal_nfe_item_arquivo = new fiscal_nfe_item_arquivo();
            fiscal_nfe_item_arquivo.codi_nfe_item = codi_nfe_item;
            fiscal_nfe_item_arquivo.perc_aliq_icms_credito_sn = perc_aliq_icms_credito_sn;
            fiscal_nfe_item_arquivo.valo_icms_credito_sn = valo_icms_credito_sn;
            fiscal_nfe_item_arquivo.valo_bc_icms_st_retido = valo_bc_icms_st_retido;
            fiscal_nfe_item_arquivo.perc_aliq_icms_st_retido = perc_aliq_icms_st_retido;
            fiscal_nfe_item_arquivo.valo_bc_icms_st_proprio = valo_bc_icms_st_proprio;
            fiscal_nfe_item_arquivo.valo_icms_st_substituto = valo_icms_st_substituto;
            fiscal_nfe_item_arquivo.prec_unitario_venda = prec_unitario_venda;
            fiscal_nfe_item_arquivo.stat_estim_simp_mt = stat_estim_simp_mt;
            fiscal_nfe_item_arquivo.valo_icms_mono_un = valo_icms_mono_un;
            fiscal_nfe_item_arquivo.valo_icms_mono_retencao_un = valo_icms_mono_retencao_un;
            fiscal_nfe_item_arquivo.perc_mistura_biodiesel = perc_mistura_biodiesel;
            fiscal_nfe_item_arquivo.indi_importacao_combustivel = indi_importacao_combustivel;
            return fiscal_nfe_item_arquivo;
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
                    codi_nfe_itemChanging(value);
                    ReportPropertyChanging("codi_nfe_item");
                    _codi_nfe_item = StructuralObject.SetValidValue(value, "codi_nfe_item");
                    ReportPropertyChanged("codi_nfe_item");
                    codi_nfe_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_item;
        partial void codi_nfe_itemChanging(global::System.Int32 value);
        partial void codi_nfe_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                codi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                codi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void codi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_item
        {
            get
            {
                return _nume_item;
            }
            set
            {
                nume_itemChanging(value);
                ReportPropertyChanging("nume_item");
                _nume_item = StructuralObject.SetValidValue(value, "nume_item");
                ReportPropertyChanged("nume_item");
                nume_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_item;
        partial void nume_itemChanging(global::System.Nullable<global::System.Int16> value);
        partial void nume_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                codi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                codi_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void codi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void codi_produtoChanged();
    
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
                nume_codigo_barras_produtoChanging(value);
                ReportPropertyChanging("nume_codigo_barras_produto");
                _nume_codigo_barras_produto = StructuralObject.SetValidValue(value, true, "nume_codigo_barras_produto");
                ReportPropertyChanged("nume_codigo_barras_produto");
                nume_codigo_barras_produtoChanged();
            }
        }
        private global::System.String _nume_codigo_barras_produto;
        partial void nume_codigo_barras_produtoChanging(global::System.String value);
        partial void nume_codigo_barras_produtoChanged();
    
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
                nome_produtoChanging(value);
                ReportPropertyChanging("nome_produto");
                _nome_produto = StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
                nome_produtoChanged();
            }
        }
        private global::System.String _nome_produto;
        partial void nome_produtoChanging(global::System.String value);
        partial void nome_produtoChanged();
    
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
                info_adicionaisChanging(value);
                ReportPropertyChanging("info_adicionais");
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                ReportPropertyChanged("info_adicionais");
                info_adicionaisChanged();
            }
        }
        private global::System.String _info_adicionais;
        partial void info_adicionaisChanging(global::System.String value);
        partial void info_adicionaisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                codi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                codi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void codi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_unidade_medidaChanged();
    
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
                unid_medidaChanging(value);
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
                unid_medidaChanged();
            }
        }
        private global::System.String _unid_medida;
        partial void unid_medidaChanging(global::System.String value);
        partial void unid_medidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                codi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                codi_combinacao_tributariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void codi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_combinacao_tributariaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm
        {
            get
            {
                return _codi_ncm;
            }
            set
            {
                codi_ncmChanging(value);
                ReportPropertyChanging("codi_ncm");
                _codi_ncm = StructuralObject.SetValidValue(value, "codi_ncm");
                ReportPropertyChanged("codi_ncm");
                codi_ncmChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ncm;
        partial void codi_ncmChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_ncmChanged();
    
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
                nume_ncmChanging(value);
                ReportPropertyChanging("nume_ncm");
                _nume_ncm = StructuralObject.SetValidValue(value, true, "nume_ncm");
                ReportPropertyChanged("nume_ncm");
                nume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void nume_ncmChanging(global::System.String value);
        partial void nume_ncmChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                codi_cfopChanging(value);
                ReportPropertyChanging("codi_cfop");
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                codi_cfopChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop;
        partial void codi_cfopChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_cfopChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_origem_mercadoria
        {
            get
            {
                return _codi_origem_mercadoria;
            }
            set
            {
                codi_origem_mercadoriaChanging(value);
                ReportPropertyChanging("codi_origem_mercadoria");
                _codi_origem_mercadoria = StructuralObject.SetValidValue(value, "codi_origem_mercadoria");
                ReportPropertyChanged("codi_origem_mercadoria");
                codi_origem_mercadoriaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_origem_mercadoria;
        partial void codi_origem_mercadoriaChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_origem_mercadoriaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_item
        {
            get
            {
                return _qtde_item;
            }
            set
            {
                qtde_itemChanging(value);
                ReportPropertyChanging("qtde_item");
                _qtde_item = StructuralObject.SetValidValue(value, "qtde_item");
                ReportPropertyChanged("qtde_item");
                qtde_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_item;
        partial void qtde_itemChanging(global::System.Nullable<global::System.Decimal> value);
        partial void qtde_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                valo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                valo_unitarioChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario;
        partial void valo_unitarioChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_unitarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                valo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                valo_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total;
        partial void valo_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cst_icms
        {
            get
            {
                return _codi_cst_icms;
            }
            set
            {
                codi_cst_icmsChanging(value);
                ReportPropertyChanging("codi_cst_icms");
                _codi_cst_icms = StructuralObject.SetValidValue(value, "codi_cst_icms");
                ReportPropertyChanged("codi_cst_icms");
                codi_cst_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cst_icms;
        partial void codi_cst_icmsChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_cst_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_csosn_icms
        {
            get
            {
                return _codi_csosn_icms;
            }
            set
            {
                codi_csosn_icmsChanging(value);
                ReportPropertyChanging("codi_csosn_icms");
                _codi_csosn_icms = StructuralObject.SetValidValue(value, "codi_csosn_icms");
                ReportPropertyChanged("codi_csosn_icms");
                codi_csosn_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_csosn_icms;
        partial void codi_csosn_icmsChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_csosn_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_bc_icms
        {
            get
            {
                return _codi_modalidade_bc_icms;
            }
            set
            {
                codi_modalidade_bc_icmsChanging(value);
                ReportPropertyChanging("codi_modalidade_bc_icms");
                _codi_modalidade_bc_icms = StructuralObject.SetValidValue(value, "codi_modalidade_bc_icms");
                ReportPropertyChanged("codi_modalidade_bc_icms");
                codi_modalidade_bc_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade_bc_icms;
        partial void codi_modalidade_bc_icmsChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_modalidade_bc_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bc_icms
        {
            get
            {
                return _valo_bc_icms;
            }
            set
            {
                valo_bc_icmsChanging(value);
                ReportPropertyChanging("valo_bc_icms");
                _valo_bc_icms = StructuralObject.SetValidValue(value, "valo_bc_icms");
                ReportPropertyChanged("valo_bc_icms");
                valo_bc_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bc_icms;
        partial void valo_bc_icmsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_bc_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms
        {
            get
            {
                return _perc_aliq_icms;
            }
            set
            {
                perc_aliq_icmsChanging(value);
                ReportPropertyChanging("perc_aliq_icms");
                _perc_aliq_icms = StructuralObject.SetValidValue(value, "perc_aliq_icms");
                ReportPropertyChanged("perc_aliq_icms");
                perc_aliq_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms;
        partial void perc_aliq_icmsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_aliq_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_bc_icms
        {
            get
            {
                return _perc_reducao_bc_icms;
            }
            set
            {
                perc_reducao_bc_icmsChanging(value);
                ReportPropertyChanging("perc_reducao_bc_icms");
                _perc_reducao_bc_icms = StructuralObject.SetValidValue(value, "perc_reducao_bc_icms");
                ReportPropertyChanged("perc_reducao_bc_icms");
                perc_reducao_bc_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_bc_icms;
        partial void perc_reducao_bc_icmsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_reducao_bc_icmsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                valo_icmsChanging(value);
                ReportPropertyChanging("valo_icms");
                _valo_icms = StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
                valo_icmsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_icms;
        partial void valo_icmsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_icmsChanged();
    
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
                perc_aliq_icms_credito_snChanging(value);
                ReportPropertyChanging("perc_aliq_icms_credito_sn");
                _perc_aliq_icms_credito_sn = StructuralObject.SetValidValue(value, "perc_aliq_icms_credito_sn");
                ReportPropertyChanged("perc_aliq_icms_credito_sn");
                perc_aliq_icms_credito_snChanged();
            }
        }
        private global::System.Decimal _perc_aliq_icms_credito_sn;
        partial void perc_aliq_icms_credito_snChanging(global::System.Decimal value);
        partial void perc_aliq_icms_credito_snChanged();
    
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
                valo_icms_credito_snChanging(value);
                ReportPropertyChanging("valo_icms_credito_sn");
                _valo_icms_credito_sn = StructuralObject.SetValidValue(value, "valo_icms_credito_sn");
                ReportPropertyChanged("valo_icms_credito_sn");
                valo_icms_credito_snChanged();
            }
        }
        private global::System.Decimal _valo_icms_credito_sn;
        partial void valo_icms_credito_snChanging(global::System.Decimal value);
        partial void valo_icms_credito_snChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_bc_icms_st
        {
            get
            {
                return _codi_modalidade_bc_icms_st;
            }
            set
            {
                codi_modalidade_bc_icms_stChanging(value);
                ReportPropertyChanging("codi_modalidade_bc_icms_st");
                _codi_modalidade_bc_icms_st = StructuralObject.SetValidValue(value, "codi_modalidade_bc_icms_st");
                ReportPropertyChanged("codi_modalidade_bc_icms_st");
                codi_modalidade_bc_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade_bc_icms_st;
        partial void codi_modalidade_bc_icms_stChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_modalidade_bc_icms_stChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bc_icms_st
        {
            get
            {
                return _valo_bc_icms_st;
            }
            set
            {
                valo_bc_icms_stChanging(value);
                ReportPropertyChanging("valo_bc_icms_st");
                _valo_bc_icms_st = StructuralObject.SetValidValue(value, "valo_bc_icms_st");
                ReportPropertyChanged("valo_bc_icms_st");
                valo_bc_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bc_icms_st;
        partial void valo_bc_icms_stChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_bc_icms_stChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_valor_agregado_icms_st
        {
            get
            {
                return _perc_valor_agregado_icms_st;
            }
            set
            {
                perc_valor_agregado_icms_stChanging(value);
                ReportPropertyChanging("perc_valor_agregado_icms_st");
                _perc_valor_agregado_icms_st = StructuralObject.SetValidValue(value, "perc_valor_agregado_icms_st");
                ReportPropertyChanged("perc_valor_agregado_icms_st");
                perc_valor_agregado_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_valor_agregado_icms_st;
        partial void perc_valor_agregado_icms_stChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_valor_agregado_icms_stChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_bc_icms_st
        {
            get
            {
                return _perc_reducao_bc_icms_st;
            }
            set
            {
                perc_reducao_bc_icms_stChanging(value);
                ReportPropertyChanging("perc_reducao_bc_icms_st");
                _perc_reducao_bc_icms_st = StructuralObject.SetValidValue(value, "perc_reducao_bc_icms_st");
                ReportPropertyChanged("perc_reducao_bc_icms_st");
                perc_reducao_bc_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_bc_icms_st;
        partial void perc_reducao_bc_icms_stChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_reducao_bc_icms_stChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_icms_st
        {
            get
            {
                return _valo_icms_st;
            }
            set
            {
                valo_icms_stChanging(value);
                ReportPropertyChanging("valo_icms_st");
                _valo_icms_st = StructuralObject.SetValidValue(value, "valo_icms_st");
                ReportPropertyChanged("valo_icms_st");
                valo_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_icms_st;
        partial void valo_icms_stChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_icms_stChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_st
        {
            get
            {
                return _perc_aliq_icms_st;
            }
            set
            {
                perc_aliq_icms_stChanging(value);
                ReportPropertyChanging("perc_aliq_icms_st");
                _perc_aliq_icms_st = StructuralObject.SetValidValue(value, "perc_aliq_icms_st");
                ReportPropertyChanged("perc_aliq_icms_st");
                perc_aliq_icms_stChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms_st;
        partial void perc_aliq_icms_stChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_aliq_icms_stChanged();
    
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
                valo_bc_icms_st_retidoChanging(value);
                ReportPropertyChanging("valo_bc_icms_st_retido");
                _valo_bc_icms_st_retido = StructuralObject.SetValidValue(value, "valo_bc_icms_st_retido");
                ReportPropertyChanged("valo_bc_icms_st_retido");
                valo_bc_icms_st_retidoChanged();
            }
        }
        private global::System.Decimal _valo_bc_icms_st_retido;
        partial void valo_bc_icms_st_retidoChanging(global::System.Decimal value);
        partial void valo_bc_icms_st_retidoChanged();
    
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
                perc_aliq_icms_st_retidoChanging(value);
                ReportPropertyChanging("perc_aliq_icms_st_retido");
                _perc_aliq_icms_st_retido = StructuralObject.SetValidValue(value, "perc_aliq_icms_st_retido");
                ReportPropertyChanged("perc_aliq_icms_st_retido");
                perc_aliq_icms_st_retidoChanged();
            }
        }
        private global::System.Decimal _perc_aliq_icms_st_retido;
        partial void perc_aliq_icms_st_retidoChanging(global::System.Decimal value);
        partial void perc_aliq_icms_st_retidoChanged();
    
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
                valo_bc_icms_st_proprioChanging(value);
                ReportPropertyChanging("valo_bc_icms_st_proprio");
                _valo_bc_icms_st_proprio = StructuralObject.SetValidValue(value, "valo_bc_icms_st_proprio");
                ReportPropertyChanged("valo_bc_icms_st_proprio");
                valo_bc_icms_st_proprioChanged();
            }
        }
        private global::System.Decimal _valo_bc_icms_st_proprio;
        partial void valo_bc_icms_st_proprioChanging(global::System.Decimal value);
        partial void valo_bc_icms_st_proprioChanged();
    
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
                valo_icms_st_substitutoChanging(value);
                ReportPropertyChanging("valo_icms_st_substituto");
                _valo_icms_st_substituto = StructuralObject.SetValidValue(value, "valo_icms_st_substituto");
                ReportPropertyChanged("valo_icms_st_substituto");
                valo_icms_st_substitutoChanged();
            }
        }
        private global::System.Decimal _valo_icms_st_substituto;
        partial void valo_icms_st_substitutoChanging(global::System.Decimal value);
        partial void valo_icms_st_substitutoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cst_ipi
        {
            get
            {
                return _codi_cst_ipi;
            }
            set
            {
                codi_cst_ipiChanging(value);
                ReportPropertyChanging("codi_cst_ipi");
                _codi_cst_ipi = StructuralObject.SetValidValue(value, "codi_cst_ipi");
                ReportPropertyChanged("codi_cst_ipi");
                codi_cst_ipiChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cst_ipi;
        partial void codi_cst_ipiChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_cst_ipiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bc_ipi
        {
            get
            {
                return _valo_bc_ipi;
            }
            set
            {
                valo_bc_ipiChanging(value);
                ReportPropertyChanging("valo_bc_ipi");
                _valo_bc_ipi = StructuralObject.SetValidValue(value, "valo_bc_ipi");
                ReportPropertyChanged("valo_bc_ipi");
                valo_bc_ipiChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bc_ipi;
        partial void valo_bc_ipiChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_bc_ipiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_ipi
        {
            get
            {
                return _valo_ipi;
            }
            set
            {
                valo_ipiChanging(value);
                ReportPropertyChanging("valo_ipi");
                _valo_ipi = StructuralObject.SetValidValue(value, "valo_ipi");
                ReportPropertyChanged("valo_ipi");
                valo_ipiChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_ipi;
        partial void valo_ipiChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_ipiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_ipi
        {
            get
            {
                return _perc_aliq_ipi;
            }
            set
            {
                perc_aliq_ipiChanging(value);
                ReportPropertyChanging("perc_aliq_ipi");
                _perc_aliq_ipi = StructuralObject.SetValidValue(value, "perc_aliq_ipi");
                ReportPropertyChanged("perc_aliq_ipi");
                perc_aliq_ipiChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_ipi;
        partial void perc_aliq_ipiChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_aliq_ipiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cst_pis
        {
            get
            {
                return _codi_cst_pis;
            }
            set
            {
                codi_cst_pisChanging(value);
                ReportPropertyChanging("codi_cst_pis");
                _codi_cst_pis = StructuralObject.SetValidValue(value, "codi_cst_pis");
                ReportPropertyChanged("codi_cst_pis");
                codi_cst_pisChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cst_pis;
        partial void codi_cst_pisChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_cst_pisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_pis
        {
            get
            {
                return _valo_pis;
            }
            set
            {
                valo_pisChanging(value);
                ReportPropertyChanging("valo_pis");
                _valo_pis = StructuralObject.SetValidValue(value, "valo_pis");
                ReportPropertyChanged("valo_pis");
                valo_pisChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_pis;
        partial void valo_pisChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_pisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bc_pis
        {
            get
            {
                return _valo_bc_pis;
            }
            set
            {
                valo_bc_pisChanging(value);
                ReportPropertyChanging("valo_bc_pis");
                _valo_bc_pis = StructuralObject.SetValidValue(value, "valo_bc_pis");
                ReportPropertyChanged("valo_bc_pis");
                valo_bc_pisChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bc_pis;
        partial void valo_bc_pisChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_bc_pisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_pis
        {
            get
            {
                return _perc_aliq_pis;
            }
            set
            {
                perc_aliq_pisChanging(value);
                ReportPropertyChanging("perc_aliq_pis");
                _perc_aliq_pis = StructuralObject.SetValidValue(value, "perc_aliq_pis");
                ReportPropertyChanged("perc_aliq_pis");
                perc_aliq_pisChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_pis;
        partial void perc_aliq_pisChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_aliq_pisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cst_cofins
        {
            get
            {
                return _codi_cst_cofins;
            }
            set
            {
                codi_cst_cofinsChanging(value);
                ReportPropertyChanging("codi_cst_cofins");
                _codi_cst_cofins = StructuralObject.SetValidValue(value, "codi_cst_cofins");
                ReportPropertyChanged("codi_cst_cofins");
                codi_cst_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cst_cofins;
        partial void codi_cst_cofinsChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_cst_cofinsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_cofins
        {
            get
            {
                return _valo_cofins;
            }
            set
            {
                valo_cofinsChanging(value);
                ReportPropertyChanging("valo_cofins");
                _valo_cofins = StructuralObject.SetValidValue(value, "valo_cofins");
                ReportPropertyChanged("valo_cofins");
                valo_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_cofins;
        partial void valo_cofinsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_cofinsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bc_cofins
        {
            get
            {
                return _valo_bc_cofins;
            }
            set
            {
                valo_bc_cofinsChanging(value);
                ReportPropertyChanging("valo_bc_cofins");
                _valo_bc_cofins = StructuralObject.SetValidValue(value, "valo_bc_cofins");
                ReportPropertyChanged("valo_bc_cofins");
                valo_bc_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bc_cofins;
        partial void valo_bc_cofinsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_bc_cofinsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_cofins
        {
            get
            {
                return _perc_aliq_cofins;
            }
            set
            {
                perc_aliq_cofinsChanging(value);
                ReportPropertyChanging("perc_aliq_cofins");
                _perc_aliq_cofins = StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                ReportPropertyChanged("perc_aliq_cofins");
                perc_aliq_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_cofins;
        partial void perc_aliq_cofinsChanging(global::System.Nullable<global::System.Decimal> value);
        partial void perc_aliq_cofinsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                valo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                valo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void valo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_frete
        {
            get
            {
                return _valo_frete;
            }
            set
            {
                valo_freteChanging(value);
                ReportPropertyChanging("valo_frete");
                _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
                valo_freteChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_frete;
        partial void valo_freteChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_freteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_seguro
        {
            get
            {
                return _valo_seguro;
            }
            set
            {
                valo_seguroChanging(value);
                ReportPropertyChanging("valo_seguro");
                _valo_seguro = StructuralObject.SetValidValue(value, "valo_seguro");
                ReportPropertyChanged("valo_seguro");
                valo_seguroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_seguro;
        partial void valo_seguroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_seguroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_outro
        {
            get
            {
                return _valo_outro;
            }
            set
            {
                valo_outroChanging(value);
                ReportPropertyChanging("valo_outro");
                _valo_outro = StructuralObject.SetValidValue(value, "valo_outro");
                ReportPropertyChanged("valo_outro");
                valo_outroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_outro;
        partial void valo_outroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void valo_outroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_por_unidade_nf
        {
            get
            {
                return _qtde_por_unidade_nf;
            }
            set
            {
                qtde_por_unidade_nfChanging(value);
                ReportPropertyChanging("qtde_por_unidade_nf");
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                ReportPropertyChanged("qtde_por_unidade_nf");
                qtde_por_unidade_nfChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_por_unidade_nf;
        partial void qtde_por_unidade_nfChanging(global::System.Nullable<global::System.Decimal> value);
        partial void qtde_por_unidade_nfChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_entrada_unitaria
        {
            get
            {
                return _qtde_entrada_unitaria;
            }
            set
            {
                qtde_entrada_unitariaChanging(value);
                ReportPropertyChanging("qtde_entrada_unitaria");
                _qtde_entrada_unitaria = StructuralObject.SetValidValue(value, "qtde_entrada_unitaria");
                ReportPropertyChanged("qtde_entrada_unitaria");
                qtde_entrada_unitariaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_entrada_unitaria;
        partial void qtde_entrada_unitariaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void qtde_entrada_unitariaChanged();
    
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
                prec_unitario_vendaChanging(value);
                ReportPropertyChanging("prec_unitario_venda");
                _prec_unitario_venda = StructuralObject.SetValidValue(value, "prec_unitario_venda");
                ReportPropertyChanged("prec_unitario_venda");
                prec_unitario_vendaChanged();
            }
        }
        private global::System.Decimal _prec_unitario_venda;
        partial void prec_unitario_vendaChanging(global::System.Decimal value);
        partial void prec_unitario_vendaChanged();
    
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
                nume_codigo_anpChanging(value);
                ReportPropertyChanging("nume_codigo_anp");
                _nume_codigo_anp = StructuralObject.SetValidValue(value, true, "nume_codigo_anp");
                ReportPropertyChanged("nume_codigo_anp");
                nume_codigo_anpChanged();
            }
        }
        private global::System.String _nume_codigo_anp;
        partial void nume_codigo_anpChanging(global::System.String value);
        partial void nume_codigo_anpChanged();
    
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
                desc_produto_anpChanging(value);
                ReportPropertyChanging("desc_produto_anp");
                _desc_produto_anp = StructuralObject.SetValidValue(value, true, "desc_produto_anp");
                ReportPropertyChanged("desc_produto_anp");
                desc_produto_anpChanged();
            }
        }
        private global::System.String _desc_produto_anp;
        partial void desc_produto_anpChanging(global::System.String value);
        partial void desc_produto_anpChanged();
    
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
                abre_uf_consumoChanging(value);
                ReportPropertyChanging("abre_uf_consumo");
                _abre_uf_consumo = StructuralObject.SetValidValue(value, true, "abre_uf_consumo");
                ReportPropertyChanged("abre_uf_consumo");
                abre_uf_consumoChanged();
            }
        }
        private global::System.String _abre_uf_consumo;
        partial void abre_uf_consumoChanging(global::System.String value);
        partial void abre_uf_consumoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                codi_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                codi_natureza_receita_pis_cofinsChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
        partial void codi_natureza_receita_pis_cofinsChanging(global::System.Nullable<global::System.Int16> value);
        partial void codi_natureza_receita_pis_cofinsChanged();
    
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
                stat_estim_simp_mtChanging(value);
                ReportPropertyChanging("stat_estim_simp_mt");
                _stat_estim_simp_mt = StructuralObject.SetValidValue(value, "stat_estim_simp_mt");
                ReportPropertyChanged("stat_estim_simp_mt");
                stat_estim_simp_mtChanged();
            }
        }
        private global::System.Boolean _stat_estim_simp_mt;
        partial void stat_estim_simp_mtChanging(global::System.Boolean value);
        partial void stat_estim_simp_mtChanged();
    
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
                valo_icms_mono_unChanging(value);
                ReportPropertyChanging("valo_icms_mono_un");
                _valo_icms_mono_un = StructuralObject.SetValidValue(value, "valo_icms_mono_un");
                ReportPropertyChanged("valo_icms_mono_un");
                valo_icms_mono_unChanged();
            }
        }
        private global::System.Decimal _valo_icms_mono_un;
        partial void valo_icms_mono_unChanging(global::System.Decimal value);
        partial void valo_icms_mono_unChanged();
    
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
                valo_icms_mono_retencao_unChanging(value);
                ReportPropertyChanging("valo_icms_mono_retencao_un");
                _valo_icms_mono_retencao_un = StructuralObject.SetValidValue(value, "valo_icms_mono_retencao_un");
                ReportPropertyChanged("valo_icms_mono_retencao_un");
                valo_icms_mono_retencao_unChanged();
            }
        }
        private global::System.Decimal _valo_icms_mono_retencao_un;
        partial void valo_icms_mono_retencao_unChanging(global::System.Decimal value);
        partial void valo_icms_mono_retencao_unChanged();
    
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
                perc_mistura_biodieselChanging(value);
                ReportPropertyChanging("perc_mistura_biodiesel");
                _perc_mistura_biodiesel = StructuralObject.SetValidValue(value, "perc_mistura_biodiesel");
                ReportPropertyChanged("perc_mistura_biodiesel");
                perc_mistura_biodieselChanged();
            }
        }
        private global::System.Decimal _perc_mistura_biodiesel;
        partial void perc_mistura_biodieselChanging(global::System.Decimal value);
        partial void perc_mistura_biodieselChanged();
    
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
                indi_importacao_combustivelChanging(value);
                ReportPropertyChanging("indi_importacao_combustivel");
                _indi_importacao_combustivel = StructuralObject.SetValidValue(value, "indi_importacao_combustivel");
                ReportPropertyChanged("indi_importacao_combustivel");
                indi_importacao_combustivelChanged();
            }
        }
        private global::System.SByte _indi_importacao_combustivel;
        partial void indi_importacao_combustivelChanging(global::System.SByte value);
        partial void indi_importacao_combustivelChanged();
    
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
                abre_uf_produtor_importadorChanging(value);
                ReportPropertyChanging("abre_uf_produtor_importador");
                _abre_uf_produtor_importador = StructuralObject.SetValidValue(value, true, "abre_uf_produtor_importador");
                ReportPropertyChanged("abre_uf_produtor_importador");
                abre_uf_produtor_importadorChanged();
            }
        }
        private global::System.String _abre_uf_produtor_importador;
        partial void abre_uf_produtor_importadorChanging(global::System.String value);
        partial void abre_uf_produtor_importadorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_validade_item
        {
            get
            {
                return _data_validade_item;
            }
            set
            {
                data_validade_itemChanging(value);
                ReportPropertyChanging("data_validade_item");
                _data_validade_item = StructuralObject.SetValidValue(value, "data_validade_item");
                ReportPropertyChanged("data_validade_item");
                data_validade_itemChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_validade_item;
        partial void data_validade_itemChanging(Nullable<global::System.DateTime> value);
        partial void data_validade_itemChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "fiscal_nfe_arquivofiscal_nfe_item_arquivo", "fiscal_nfe_arquivo")]
        public fiscal_nfe_arquivo fiscal_nfe_arquivo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe_arquivo>("DalvatecModelo.fiscal_nfe_arquivofiscal_nfe_item_arquivo", "fiscal_nfe_arquivo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe_arquivo>("DalvatecModelo.fiscal_nfe_arquivofiscal_nfe_item_arquivo", "fiscal_nfe_arquivo").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<fiscal_nfe_arquivo> fiscal_nfe_arquivoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_nfe_arquivo>("DalvatecModelo.fiscal_nfe_arquivofiscal_nfe_item_arquivo", "fiscal_nfe_arquivo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_nfe_arquivo>("DalvatecModelo.fiscal_nfe_arquivofiscal_nfe_item_arquivo", "fiscal_nfe_arquivo", value);
                }
            }
        }
        #endregion
    }
}
