namespace Ralritor {
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// No description available.
	/// </summary>
	[global::System.Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_subst_trib_mt")]
	[DataContractAttribute(IsReference=true)]
	public partial class fiscal_subst_trib_mt : EntityObject {

		#region Factory Method

		/// <summary>
		/// Create a new fiscal_subst_trib_mt object.
		/// </summary>
		/// <param name="codi_subst_trib_mt">Initial value of codi_subst_trib_mt.</param>
		/// <param name="nume_segmento_mercadoria">Initial value of nume_segmento_mercadoria.</param>
		/// <param name="perc_mva_ncm_mt">Initial value of perc_mva_ncm_mt.</param>
		/// <param name="perc_mva_segmento_mt">Initial value of perc_mva_segmento_mt.</param>
		/// <param name="perc_mva_cred_outorgado_mt">Initial value of perc_mva_cred_outorgado_mt.</param>
		/// <param name="stat_inclusao_manual">Initial value of stat_inclusao_manual.</param>
		public static fiscal_subst_trib_mt Createfiscal_subst_trib_mt(global::System.Int16 codi_subst_trib_mt, global::System.Int16 nume_segmento_mercadoria, global::System.Decimal perc_mva_ncm_mt, global::System.Decimal perc_mva_segmento_mt, global::System.Decimal perc_mva_cred_outorgado_mt, global::System.Boolean stat_inclusao_manual) {
			fiscal_subst_trib_mt fiscal_subst_trib_mt = new fiscal_subst_trib_mt();
			fiscal_subst_trib_mt.codi_subst_trib_mt = codi_subst_trib_mt;
			fiscal_subst_trib_mt.nume_segmento_mercadoria = nume_segmento_mercadoria;
			fiscal_subst_trib_mt.perc_mva_ncm_mt = perc_mva_ncm_mt;
			fiscal_subst_trib_mt.perc_mva_segmento_mt = perc_mva_segmento_mt;
			fiscal_subst_trib_mt.perc_mva_cred_outorgado_mt = perc_mva_cred_outorgado_mt;
			fiscal_subst_trib_mt.stat_inclusao_manual = stat_inclusao_manual;
			return fiscal_subst_trib_mt;
		}

		#endregion

		#region Primitive Properties	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 codi_subst_trib_mt {
			get { return _codi_subst_trib_mt; }
			set {
				if (_codi_subst_trib_mt != value) {
					Oncodi_subst_trib_mtChanging(value);
					ReportPropertyChanging("codi_subst_trib_mt");
					_codi_subst_trib_mt = StructuralObject.SetValidValue(value, "codi_subst_trib_mt");
					ReportPropertyChanged("codi_subst_trib_mt");
					Oncodi_subst_trib_mtChanged();
				}
			}
		}
		private global::System.Int16 _codi_subst_trib_mt;
		partial void Oncodi_subst_trib_mtChanging(global::System.Int16 value);
		partial void Oncodi_subst_trib_mtChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String nume_ncm {
			get { return _nume_ncm; }
			set {
				Onnume_ncmChanging(value);
				ReportPropertyChanging("nume_ncm");
				_nume_ncm = StructuralObject.SetValidValue(value, true, "nume_ncm");
				ReportPropertyChanged("nume_ncm");
				Onnume_ncmChanged();
			}
		}
		private global::System.String _nume_ncm;
		partial void Onnume_ncmChanging(global::System.String value);
		partial void Onnume_ncmChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String desc_subst_trib_mt {
			get { return _desc_subst_trib_mt; }
			set {
				Ondesc_subst_trib_mtChanging(value);
				ReportPropertyChanging("desc_subst_trib_mt");
				_desc_subst_trib_mt = StructuralObject.SetValidValue(value, true, "desc_subst_trib_mt");
				ReportPropertyChanged("desc_subst_trib_mt");
				Ondesc_subst_trib_mtChanged();
			}
		}
		private global::System.String _desc_subst_trib_mt;
		partial void Ondesc_subst_trib_mtChanging(global::System.String value);
		partial void Ondesc_subst_trib_mtChanged();

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String nume_cest {
			get { return _nume_cest; }
			set {
				Onnume_cestChanging(value);
				ReportPropertyChanging("nume_cest");
				_nume_cest = StructuralObject.SetValidValue(value, true, "nume_cest");
				ReportPropertyChanged("nume_cest");
				Onnume_cestChanged();
			}
		}
		private global::System.String _nume_cest;
		partial void Onnume_cestChanging(global::System.String value);
		partial void Onnume_cestChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 nume_segmento_mercadoria {
			get { return _nume_segmento_mercadoria; }
			set {
				Onnume_segmento_mercadoriaChanging(value);
				ReportPropertyChanging("nume_segmento_mercadoria");
				_nume_segmento_mercadoria = StructuralObject.SetValidValue(value, "nume_segmento_mercadoria");
				ReportPropertyChanged("nume_segmento_mercadoria");
				Onnume_segmento_mercadoriaChanged();
			}
		}
		private global::System.Int16 _nume_segmento_mercadoria;
		partial void Onnume_segmento_mercadoriaChanging(global::System.Int16 value);
		partial void Onnume_segmento_mercadoriaChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal perc_mva_ncm_mt {
			get { return _perc_mva_ncm_mt; }
			set {
				Onperc_mva_ncm_mtChanging(value);
				ReportPropertyChanging("perc_mva_ncm_mt");
				_perc_mva_ncm_mt = StructuralObject.SetValidValue(value, "perc_mva_ncm_mt");
				ReportPropertyChanged("perc_mva_ncm_mt");
				Onperc_mva_ncm_mtChanged();
			}
		}
		private global::System.Decimal _perc_mva_ncm_mt;
		partial void Onperc_mva_ncm_mtChanging(global::System.Decimal value);
		partial void Onperc_mva_ncm_mtChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal perc_mva_segmento_mt {
			get { return _perc_mva_segmento_mt; }
			set {
				Onperc_mva_segmento_mtChanging(value);
				ReportPropertyChanging("perc_mva_segmento_mt");
				_perc_mva_segmento_mt = StructuralObject.SetValidValue(value, "perc_mva_segmento_mt");
				ReportPropertyChanged("perc_mva_segmento_mt");
				Onperc_mva_segmento_mtChanged();
			}
		}
		private global::System.Decimal _perc_mva_segmento_mt;
		partial void Onperc_mva_segmento_mtChanging(global::System.Decimal value);
		partial void Onperc_mva_segmento_mtChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal perc_mva_cred_outorgado_mt {
			get { return _perc_mva_cred_outorgado_mt; }
			set {
				Onperc_mva_cred_outorgado_mtChanging(value);
				ReportPropertyChanging("perc_mva_cred_outorgado_mt");
				_perc_mva_cred_outorgado_mt = StructuralObject.SetValidValue(value, "perc_mva_cred_outorgado_mt");
				ReportPropertyChanged("perc_mva_cred_outorgado_mt");
				Onperc_mva_cred_outorgado_mtChanged();
			}
		}
		private global::System.Decimal _perc_mva_cred_outorgado_mt;
		partial void Onperc_mva_cred_outorgado_mtChanging(global::System.Decimal value);
		partial void Onperc_mva_cred_outorgado_mtChanged();	

		/// <summary>
		/// No description available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean stat_inclusao_manual {
			get { return _stat_inclusao_manual; }
			set {
				Onstat_inclusao_manualChanging(value);
				ReportPropertyChanging("stat_inclusao_manual");
				_stat_inclusao_manual = StructuralObject.SetValidValue(value, "stat_inclusao_manual");
				ReportPropertyChanged("stat_inclusao_manual");
				Onstat_inclusao_manualChanged();
			}
		}
		private global::System.Boolean _stat_inclusao_manual;
		partial void Onstat_inclusao_manualChanging(global::System.Boolean value);
		partial void Onstat_inclusao_manualChanged();

		#endregion
	}
}
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_venda_cartao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_venda_cartao : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_venda_cartao object.
        /// </summary>
        /// <param name="codi_venda_cartao">Initial value of the codi_venda_cartao property.</param>
        public static fiscal_venda_cartao Createfiscal_venda_cartao(global::System.Int32 codi_venda_cartao)
        {
            fiscal_venda_cartao fiscal_venda_cartao = new fiscal_venda_cartao();
            fiscal_venda_cartao.codi_venda_cartao = codi_venda_cartao;
            return fiscal_venda_cartao;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_cartao
        {
            get
            {
                return _codi_venda_cartao;
            }
            set
            {
                if (_codi_venda_cartao != value)
                {
                    Oncodi_venda_cartaoChanging(value);
                    ReportPropertyChanging("codi_venda_cartao");
                    _codi_venda_cartao = StructuralObject.SetValidValue(value, "codi_venda_cartao");
                    ReportPropertyChanged("codi_venda_cartao");
                    Oncodi_venda_cartaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_cartao;
        partial void Oncodi_venda_cartaoChanging(global::System.Int32 value);
        partial void Oncodi_venda_cartaoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> venda_credito
        {
            get
            {
                return _venda_credito;
            }
            set
            {
                Onvenda_creditoChanging(value);
                ReportPropertyChanging("venda_credito");
                _venda_credito = StructuralObject.SetValidValue(value, "venda_credito");
                ReportPropertyChanged("venda_credito");
                Onvenda_creditoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _venda_credito;
        partial void Onvenda_creditoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvenda_creditoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> venda_debito
        {
            get
            {
                return _venda_debito;
            }
            set
            {
                Onvenda_debitoChanging(value);
                ReportPropertyChanging("venda_debito");
                _venda_debito = StructuralObject.SetValidValue(value, "venda_debito");
                ReportPropertyChanged("venda_debito");
                Onvenda_debitoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _venda_debito;
        partial void Onvenda_debitoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvenda_debitoChanged();
        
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
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total;
        partial void Onvalo_totalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_totalChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_bandeira_cartao
        {
            get
            {
                return _codi_bandeira_cartao;
            }
            set
            {
                Oncodi_bandeira_cartaoChanging(value);
                ReportPropertyChanging("codi_bandeira_cartao");
                _codi_bandeira_cartao = StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                ReportPropertyChanged("codi_bandeira_cartao");
                Oncodi_bandeira_cartaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_bandeira_cartao;
        partial void Oncodi_bandeira_cartaoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_bandeira_cartaoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                Ontipo_movimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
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
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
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
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_venda_cartaocash_bandeira_cartao", "cash_bandeira_cartao")]
        public cash_bandeira_cartao cash_bandeira_cartao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("RalritorModelo.fiscal_venda_cartaocash_bandeira_cartao", "cash_bandeira_cartao").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("RalritorModelo.fiscal_venda_cartaocash_bandeira_cartao", "cash_bandeira_cartao").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_bandeira_cartao> cash_bandeira_cartaoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_bandeira_cartao>("RalritorModelo.fiscal_venda_cartaocash_bandeira_cartao", "cash_bandeira_cartao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_bandeira_cartao>("RalritorModelo.fiscal_venda_cartaocash_bandeira_cartao", "cash_bandeira_cartao", value);
                }
            }
        }

        #endregion

    }
}
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Meta data description not available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_venda_meio_pagamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_venda_meio_pagamento : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_venda_meio_pagamento object.
        /// </summary>
        /// <param name="codi_venda_meio_pagamento">Initial value of the codi_venda_meio_pagamento property.</param>
        /// <param name="venda_produto_boleto">Initial value of the venda_produto_boleto property.</param>
        /// <param name="venda_produto_intermediador">Initial value of the venda_produto_intermediador property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="venda_produto_cred_conta">Initial value of the venda_produto_cred_conta property.</param>
        /// <param name="venda_produto_cart_deb">Initial value of the venda_produto_cart_deb property.</param>
        /// <param name="venda_produto_cart_cred">Initial value of the venda_produto_cart_cred property.</param>
        /// <param name="venda_produto_dinheiro">Initial value of the venda_produto_dinheiro property.</param>
        /// <param name="venda_produto_pix">Initial value of the venda_produto_pix property.</param>
        /// <param name="venda_produto_cheq_comp">Initial value of the venda_produto_cheq_comp property.</param>
        public static fiscal_venda_meio_pagamento Createfiscal_venda_meio_pagamento(global::System.Int32 codi_venda_meio_pagamento, global::System.Decimal venda_produto_boleto, global::System.Decimal venda_produto_intermediador, global::System.Decimal valo_total, global::System.Decimal venda_produto_cred_conta, global::System.Decimal venda_produto_cart_deb, global::System.Decimal venda_produto_cart_cred, global::System.Decimal venda_produto_dinheiro, global::System.Decimal venda_produto_pix, global::System.Decimal venda_produto_cheq_comp)
        {
            fiscal_venda_meio_pagamento fiscal_venda_meio_pagamento = new fiscal_venda_meio_pagamento();
            fiscal_venda_meio_pagamento.codi_venda_meio_pagamento = codi_venda_meio_pagamento;
            fiscal_venda_meio_pagamento.venda_produto_boleto = venda_produto_boleto;
            fiscal_venda_meio_pagamento.venda_produto_intermediador = venda_produto_intermediador;
            fiscal_venda_meio_pagamento.valo_total = valo_total;
            fiscal_venda_meio_pagamento.venda_produto_cred_conta = venda_produto_cred_conta;
            fiscal_venda_meio_pagamento.venda_produto_cart_deb = venda_produto_cart_deb;
            fiscal_venda_meio_pagamento.venda_produto_cart_cred = venda_produto_cart_cred;
            fiscal_venda_meio_pagamento.venda_produto_dinheiro = venda_produto_dinheiro;
            fiscal_venda_meio_pagamento.venda_produto_pix = venda_produto_pix;
            fiscal_venda_meio_pagamento.venda_produto_cheq_comp = venda_produto_cheq_comp;
            return fiscal_venda_meio_pagamento;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_meio_pagamento
        {
            get
            {
                return _codi_venda_meio_pagamento;
            }
            set
            {
                if (_codi_venda_meio_pagamento != value)
                {
                    Oncodi_venda_meio_pagamentoChanging(value);
                    ReportPropertyChanging("codi_venda_meio_pagamento");
                    _codi_venda_meio_pagamento = StructuralObject.SetValidValue(value, "codi_venda_meio_pagamento");
                    ReportPropertyChanged("codi_venda_meio_pagamento");
                    Oncodi_venda_meio_pagamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_meio_pagamento;
        partial void Oncodi_venda_meio_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_venda_meio_pagamentoChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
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
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_intermediador_venda
        {
            get
            {
                return _codi_intermediador_venda;
            }
            set
            {
                Oncodi_intermediador_vendaChanging(value);
                ReportPropertyChanging("codi_intermediador_venda");
                _codi_intermediador_venda = StructuralObject.SetValidValue(value, "codi_intermediador_venda");
                ReportPropertyChanged("codi_intermediador_venda");
                Oncodi_intermediador_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_intermediador_venda;
        partial void Oncodi_intermediador_vendaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_intermediador_vendaChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                OntipomovimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                OntipomovimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void OntipomovimentoChanging(global::System.String value);
        partial void OntipomovimentoChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                OndatamovimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                OndatamovimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void OndatamovimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OndatamovimentoChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_boleto
        {
            get
            {
                return _venda_produto_boleto;
            }
            set
            {
                Onvenda_produto_boletoChanging(value);
                ReportPropertyChanging("venda_produto_boleto");
                _venda_produto_boleto = StructuralObject.SetValidValue(value, "venda_produto_boleto");
                ReportPropertyChanged("venda_produto_boleto");
                Onvenda_produto_boletoChanged();
            }
        }
        private global::System.Decimal _venda_produto_boleto;
        partial void Onvenda_produto_boletoChanging(global::System.Decimal value);
        partial void Onvenda_produto_boletoChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_intermediador
        {
            get
            {
                return _venda_produto_intermediador;
            }
            set
            {
                Onvenda_produto_intermediadorChanging(value);
                ReportPropertyChanging("venda_produto_intermediador");
                _venda_produto_intermediador = StructuralObject.SetValidValue(value, "venda_produto_intermediador");
                ReportPropertyChanged("venda_produto_intermediador");
                Onvenda_produto_intermediadorChanged();
            }
        }
        private global::System.Decimal _venda_produto_intermediador;
        partial void Onvenda_produto_intermediadorChanging(global::System.Decimal value);
        partial void Onvenda_produto_intermediadorChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total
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
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_cred_conta
        {
            get
            {
                return _venda_produto_cred_conta;
            }
            set
            {
                Onvenda_produto_cred_contaChanging(value);
                ReportPropertyChanging("venda_produto_cred_conta");
                _venda_produto_cred_conta = StructuralObject.SetValidValue(value, "venda_produto_cred_conta");
                ReportPropertyChanged("venda_produto_cred_conta");
                Onvenda_produto_cred_contaChanged();
            }
        }
        private global::System.Decimal _venda_produto_cred_conta;
        partial void Onvenda_produto_cred_contaChanging(global::System.Decimal value);
        partial void Onvenda_produto_cred_contaChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_cart_deb
        {
            get
            {
                return _venda_produto_cart_deb;
            }
            set
            {
                Onvenda_produto_cart_debChanging(value);
                ReportPropertyChanging("venda_produto_cart_deb");
                _venda_produto_cart_deb = StructuralObject.SetValidValue(value, "venda_produto_cart_deb");
                ReportPropertyChanged("venda_produto_cart_deb");
                Onvenda_produto_cart_debChanged();
            }
        }
        private global::System.Decimal _venda_produto_cart_deb;
        partial void Onvenda_produto_cart_debChanging(global::System.Decimal value);
        partial void Onvenda_produto_cart_debChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_cart_cred
        {
            get
            {
                return _venda_produto_cart_cred;
            }
            set
            {
                Onvenda_produto_cart_credChanging(value);
                ReportPropertyChanging("venda_produto_cart_cred");
                _venda_produto_cart_cred = StructuralObject.SetValidValue(value, "venda_produto_cart_cred");
                ReportPropertyChanged("venda_produto_cart_cred");
                Onvenda_produto_cart_credChanged();
            }
        }
        private global::System.Decimal _venda_produto_cart_cred;
        partial void Onvenda_produto_cart_credChanging(global::System.Decimal value);
        partial void Onvenda_produto_cart_credChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_instituicao_financeira
        {
            get
            {
                return _codi_instituicao_financeira;
            }
            set
            {
                Oncodi_instituicao_financeiraChanging(value);
                ReportPropertyChanging("codi_instituicao_financeira");
                _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                ReportPropertyChanged("codi_instituicao_financeira");
                Oncodi_instituicao_financeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_instituicao_financeiraChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_dinheiro
        {
            get
            {
                return _venda_produto_dinheiro;
            }
            set
            {
                Onvenda_produto_dinheiroChanging(value);
                ReportPropertyChanging("venda_produto_dinheiro");
                _venda_produto_dinheiro = StructuralObject.SetValidValue(value, "venda_produto_dinheiro");
                ReportPropertyChanged("venda_produto_dinheiro");
                Onvenda_produto_dinheiroChanged();
            }
        }
        private global::System.Decimal _venda_produto_dinheiro;
        partial void Onvenda_produto_dinheiroChanging(global::System.Decimal value);
        partial void Onvenda_produto_dinheiroChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_pix
        {
            get
            {
                return _venda_produto_pix;
            }
            set
            {
                Onvenda_produto_pixChanging(value);
                ReportPropertyChanging("venda_produto_pix");
                _venda_produto_pix = StructuralObject.SetValidValue(value, "venda_produto_pix");
                ReportPropertyChanged("venda_produto_pix");
                Onvenda_produto_pixChanged();
            }
        }
        private global::System.Decimal _venda_produto_pix;
        partial void Onvenda_produto_pixChanging(global::System.Decimal value);
        partial void Onvenda_produto_pixChanged();
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal venda_produto_cheq_comp
        {
            get
            {
                return _venda_produto_cheq_comp;
            }
            set
            {
                Onvenda_produto_cheq_compChanging(value);
                ReportPropertyChanging("venda_produto_cheq_comp");
                _venda_produto_cheq_comp = StructuralObject.SetValidValue(value, "venda_produto_cheq_comp");
                ReportPropertyChanged("venda_produto_cheq_comp");
                Onvenda_produto_cheq_compChanged();
            }
        }
        private global::System.Decimal _venda_produto_cheq_comp;
        partial void Onvenda_produto_cheq_compChanging(global::System.Decimal value);
        partial void Onvenda_produto_cheq_compChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_instituicao_financeirafiscal_venda_meio_pagamento", "cash_instituicao_financeira")]
        public cash_instituicao_financeira cash_instituicao_financeira
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("RalritorModelo.cash_instituicao_financeirafiscal_venda_meio_pagamento", "cash_instituicao_financeira").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("RalritorModelo.cash_instituicao_financeirafiscal_venda_meio_pagamento", "cash_instituicao_financeira").Value = value;
            }
        }
        /// <summary>
        /// Meta data description not available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_instituicao_financeira> cash_instituicao_financeiraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_instituicao_financeira>("RalritorModelo.cash_instituicao_financeirafiscal_venda_meio_pagamento", "cash_instituicao_financeira");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_instituicao_financeira>("RalritorModelo.cash_instituicao_financeirafiscal_venda_meio_pagamento", "cash_instituicao_financeira", value);
                }
            }
        }

        #endregion

    }
}
