namespace Cash {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc XML available for the model item farms_venda_grao_comercial.
    /// </summary>
    /// <KeyProperties>
    /// codi_venda_grao_comercial
    /// </KeyProperties>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="farms_venda_grao_comercial")]
    public partial class farms_venda_grao_comercial : EntityObject {
        /// <summary>
        /// Create a new farms_venda_grao_comercial object.
        /// </summary>
        /// <param name="codi_venda_grao_comercial">Initial value of the codi_venda_grao_comercial property.</param>
        /// <param name="codi_conta_receber">Initial value of the codi_conta_receber property.</param>
        public static farms_venda_grao_comercial Createfarms_venda_grao_comercial(global::System.Int16 codi_venda_grao_comercial, global::System.Int32 codi_conta_receber) {
            farms_venda_grao_comercial farms_venda_grao_comercial = new farms_venda_grao_comercial();
            farms_venda_grao_comercial.codi_venda_grao_comercial = codi_venda_grao_comercial;
            farms_venda_grao_comercial.codi_conta_receber = codi_conta_receber;
            return farms_venda_grao_comercial;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadoc XML available for the model item codi_venda_grao_comercial.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_venda_grao_comercial {
            get {
                return this._codi_venda_grao_comercial;
            }
            set {
                if (this._codi_venda_grao_comercial != value) {
                    this.codi_venda_grao_comercialChanging(value);
                    this.ReportPropertyChanging("codi_venda_grao_comercial");
                    this._codi_venda_grao_comercial = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                    this.ReportPropertyChanged("codi_venda_grao_comercial");
                    this.codi_venda_grao_comercialChanged();
                }
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        partial void codi_venda_grao_comercialChanging(global::System.Int16 value);
        partial void codi_venda_grao_comercialChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_venda_grao_comercial.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> nume_venda_grao_comercial {
            get {
                return this._nume_venda_grao_comercial;
            }
            set {
                this.nume_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("nume_venda_grao_comercial");
                this._nume_venda_grao_comercial = StructuralObject.SetValidValue(value, "nume_venda_grao_comercial");
                this.ReportPropertyChanged("nume_venda_grao_comercial");
                this.nume_venda_grao_comercialChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_venda_grao_comercial;
        partial void nume_venda_grao_comercialChanging(Nullable<global::System.Int16> value);
        partial void nume_venda_grao_comercialChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_contrato_venda.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nume_contrato_venda {
            get {
                return this._nume_contrato_venda;
            }
            set {
                this.nume_contrato_vendaChanging(value);
                this.ReportPropertyChanging("nume_contrato_venda");
                this._nume_contrato_venda = StructuralObject.SetValidValue(value, true, "nume_contrato_venda");
                this.ReportPropertyChanged("nume_contrato_venda");
                this.nume_contrato_vendaChanged();
            }
        }
        private global::System.String _nume_contrato_venda;
        partial void nume_contrato_vendaChanging(global::System.String value);
        partial void nume_contrato_vendaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item data_venda_grao_comercial.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_venda_grao_comercial {
            get {
                return this._data_venda_grao_comercial;
            }
            set {
                this.data_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("data_venda_grao_comercial");
                this._data_venda_grao_comercial = StructuralObject.SetValidValue(value, "data_venda_grao_comercial");
                this.ReportPropertyChanged("data_venda_grao_comercial");
                this.data_venda_grao_comercialChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_venda_grao_comercial;
        partial void data_venda_grao_comercialChanging(Nullable<global::System.DateTime> value);
        partial void data_venda_grao_comercialChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_safra.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_safra {
            get {
                return this._codi_safra;
            }
            set {
                this.codi_safraChanging(value);
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
                this.codi_safraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        partial void codi_safraChanging(Nullable<global::System.Int16> value);
        partial void codi_safraChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_armazem_externo.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_armazem_externo {
            get {
                return this._codi_armazem_externo;
            }
            set {
                this.codi_armazem_externoChanging(value);
                this.ReportPropertyChanging("codi_armazem_externo");
                this._codi_armazem_externo = StructuralObject.SetValidValue(value, "codi_armazem_externo");
                this.ReportPropertyChanged("codi_armazem_externo");
                this.codi_armazem_externoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_externo;
        partial void codi_armazem_externoChanging(Nullable<global::System.Int16> value);
        partial void codi_armazem_externoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_produtor.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_produtor {
            get {
                return this._codi_produtor;
            }
            set {
                this.codi_produtorChanging(value);
                this.ReportPropertyChanging("codi_produtor");
                this._codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                this.ReportPropertyChanged("codi_produtor");
                this.codi_produtorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_produtor;
        partial void codi_produtorChanging(Nullable<global::System.Int16> value);
        partial void codi_produtorChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item peso_kg_venda.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> peso_kg_venda {
            get {
                return this._peso_kg_venda;
            }
            set {
                this.peso_kg_vendaChanging(value);
                this.ReportPropertyChanging("peso_kg_venda");
                this._peso_kg_venda = StructuralObject.SetValidValue(value, "peso_kg_venda");
                this.ReportPropertyChanged("peso_kg_venda");
                this.peso_kg_vendaChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_kg_venda;
        partial void peso_kg_vendaChanging(Nullable<global::System.Decimal> value);
        partial void peso_kg_vendaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item peso_sc_venda.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> peso_sc_venda {
            get {
                return this._peso_sc_venda;
            }
            set {
                this.peso_sc_vendaChanging(value);
                this.ReportPropertyChanging("peso_sc_venda");
                this._peso_sc_venda = StructuralObject.SetValidValue(value, "peso_sc_venda");
                this.ReportPropertyChanged("peso_sc_venda");
                this.peso_sc_vendaChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_sc_venda;
        partial void peso_sc_vendaChanging(Nullable<global::System.Decimal> value);
        partial void peso_sc_vendaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item qtde_sc_venda.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> qtde_sc_venda {
            get {
                return this._qtde_sc_venda;
            }
            set {
                this.qtde_sc_vendaChanging(value);
                this.ReportPropertyChanging("qtde_sc_venda");
                this._qtde_sc_venda = StructuralObject.SetValidValue(value, "qtde_sc_venda");
                this.ReportPropertyChanged("qtde_sc_venda");
                this.qtde_sc_vendaChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_sc_venda;
        partial void qtde_sc_vendaChanging(Nullable<global::System.Decimal> value);
        partial void qtde_sc_vendaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_ptax_dolar.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_ptax_dolar {
            get {
                return this._valo_ptax_dolar;
            }
            set {
                this.valo_ptax_dolarChanging(value);
                this.ReportPropertyChanging("valo_ptax_dolar");
                this._valo_ptax_dolar = StructuralObject.SetValidValue(value, "valo_ptax_dolar");
                this.ReportPropertyChanged("valo_ptax_dolar");
                this.valo_ptax_dolarChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_ptax_dolar;
        partial void valo_ptax_dolarChanging(Nullable<global::System.Decimal> value);
        partial void valo_ptax_dolarChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item prec_sc_venda_dolar.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> prec_sc_venda_dolar {
            get {
                return this._prec_sc_venda_dolar;
            }
            set {
                this.prec_sc_venda_dolarChanging(value);
                this.ReportPropertyChanging("prec_sc_venda_dolar");
                this._prec_sc_venda_dolar = StructuralObject.SetValidValue(value, "prec_sc_venda_dolar");
                this.ReportPropertyChanged("prec_sc_venda_dolar");
                this.prec_sc_venda_dolarChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_sc_venda_dolar;
        partial void prec_sc_venda_dolarChanging(Nullable<global::System.Decimal> value);
        partial void prec_sc_venda_dolarChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_total_venda_dolar.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_total_venda_dolar {
            get {
                return this._valo_total_venda_dolar;
            }
            set {
                this.valo_total_venda_dolarChanging(value);
                this.ReportPropertyChanging("valo_total_venda_dolar");
                this._valo_total_venda_dolar = StructuralObject.SetValidValue(value, "valo_total_venda_dolar");
                this.ReportPropertyChanged("valo_total_venda_dolar");
                this.valo_total_venda_dolarChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_venda_dolar;
        partial void valo_total_venda_dolarChanging(Nullable<global::System.Decimal> value);
        partial void valo_total_venda_dolarChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item prec_sc_venda_real.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> prec_sc_venda_real {
            get {
                return this._prec_sc_venda_real;
            }
            set {
                this.prec_sc_venda_realChanging(value);
                this.ReportPropertyChanging("prec_sc_venda_real");
                this._prec_sc_venda_real = StructuralObject.SetValidValue(value, "prec_sc_venda_real");
                this.ReportPropertyChanged("prec_sc_venda_real");
                this.prec_sc_venda_realChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_sc_venda_real;
        partial void prec_sc_venda_realChanging(Nullable<global::System.Decimal> value);
        partial void prec_sc_venda_realChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_total_venda_real.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Decimal> valo_total_venda_real {
            get {
                return this._valo_total_venda_real;
            }
            set {
                this.valo_total_venda_realChanging(value);
                this.ReportPropertyChanging("valo_total_venda_real");
                this._valo_total_venda_real = StructuralObject.SetValidValue(value, "valo_total_venda_real");
                this.ReportPropertyChanged("valo_total_venda_real");
                this.valo_total_venda_realChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_venda_real;
        partial void valo_total_venda_realChanging(Nullable<global::System.Decimal> value);
        partial void valo_total_venda_realChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_conta_receber.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 codi_conta_receber {
            get {
                return this._codi_conta_receber;
            }
            set {
                this.codi_conta_receberChanging(value);
                this.ReportPropertyChanging("codi_conta_receber");
                this._codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
                this.codi_conta_receberChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber;
        partial void codi_conta_receberChanging(global::System.Int32 value);
        partial void codi_conta_receberChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item obse_contrato_venda.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_contrato_venda {
            get {
                return this._obse_contrato_venda;
            }
            set {
                this.obse_contrato_vendaChanging(value);
                this.ReportPropertyChanging("obse_contrato_venda");
                this._obse_contrato_venda = StructuralObject.SetValidValue(value, true, "obse_contrato_venda");
                this.ReportPropertyChanged("obse_contrato_venda");
                this.obse_contrato_vendaChanged();
            }
        }
        private global::System.String _obse_contrato_venda;
        partial void obse_contrato_vendaChanging(global::System.String value);
        partial void obse_contrato_vendaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_relacionamento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_relacionamento {
            get {
                return this._codi_relacionamento;
            }
            set {
                this.codi_relacionamentoChanging(value);
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
                this.codi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void codi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void codi_relacionamentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item data_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_recebimento {
            get {
                return this._data_recebimento;
            }
            set {
                this.data_recebimentoChanging(value);
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
                this.data_recebimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        partial void data_recebimentoChanging(Nullable<global::System.DateTime> value);
        partial void data_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item situ_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String situ_recebimento {
            get {
                return this._situ_recebimento;
            }
            set {
                this.situ_recebimentoChanging(value);
                this.ReportPropertyChanging("situ_recebimento");
                this._situ_recebimento = StructuralObject.SetValidValue(value, true, "situ_recebimento");
                this.ReportPropertyChanged("situ_recebimento");
                this.situ_recebimentoChanged();
            }
        }
        private global::System.String _situ_recebimento;
        partial void situ_recebimentoChanging(global::System.String value);
        partial void situ_recebimentoChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadoc XML available for the model item farms_venda_grao_comercial_recebimento.
    /// </summary>
    /// <KeyProperties>
    /// codi_venda_grao_comercial_recebimento
    /// </KeyProperties>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="farms_venda_grao_comercial_recebimento")]
    public partial class farms_venda_grao_comercial_recebimento : EntityObject {
        /// <summary>
        /// Create a new farms_venda_grao_comercial_recebimento object.
        /// </summary>
        /// <param name="codi_venda_grao_comercial_recebimento">Initial value of the codi_venda_grao_comercial_recebimento property.</param>
        /// <param name="peso_kg_recebido">Initial value of the peso_kg_recebido property.</param>
        /// <param name="qtde_sc_recebido">Initial value of the qtde_sc_recebido property.</param>
        /// <param name="valo_recebido_real">Initial value of the valo_recebido_real property.</param>
        /// <param name="valo_ptax_dolar">Initial value of the valo_ptax_dolar property.</param>
        /// <param name="valo_recebido_dolar">Initial value of the valo_recebido_dolar property.</param>
        /// <param name="codi_conta_receber_recebimento">Initial value of the codi_conta_receber_recebimento property.</param>
        public static farms_venda_grao_comercial_recebimento Createfarms_venda_grao_comercial_recebimento(global::System.Int16 codi_venda_grao_comercial_recebimento, global::System.Decimal peso_kg_recebido, global::System.Decimal qtde_sc_recebido, global::System.Decimal valo_recebido_real, global::System.Decimal valo_ptax_dolar, global::System.Decimal valo_recebido_dolar, global::System.Int32 codi_conta_receber_recebimento) {
            farms_venda_grao_comercial_recebimento farms_venda_grao_comercial_recebimento = new farms_venda_grao_comercial_recebimento();
            farms_venda_grao_comercial_recebimento.codi_venda_grao_comercial_recebimento = codi_venda_grao_comercial_recebimento;
            farms_venda_grao_comercial_recebimento.peso_kg_recebido = peso_kg_recebido;
            farms_venda_grao_comercial_recebimento.qtde_sc_recebido = qtde_sc_recebido;
            farms_venda_grao_comercial_recebimento.valo_recebido_real = valo_recebido_real;
            farms_venda_grao_comercial_recebimento.valo_ptax_dolar = valo_ptax_dolar;
            farms_venda_grao_comercial_recebimento.valo_recebido_dolar = valo_recebido_dolar;
            farms_venda_grao_comercial_recebimento.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
            return farms_venda_grao_comercial_recebimento;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadoc XML available for the model item codi_venda_grao_comercial_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_venda_grao_comercial_recebimento {
            get {
                return this._codi_venda_grao_comercial_recebimento;
            }
            set {
                if (this._codi_venda_grao_comercial_recebimento != value) {
                    this.codi_venda_grao_comercial_recebimentoChanging(value);
                    this.ReportPropertyChanging("codi_venda_grao_comercial_recebimento");
                    this._codi_venda_grao_comercial_recebimento = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial_recebimento");
                    this.ReportPropertyChanged("codi_venda_grao_comercial_recebimento");
                    this.codi_venda_grao_comercial_recebimentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial_recebimento;
        partial void codi_venda_grao_comercial_recebimentoChanging(global::System.Int16 value);
        partial void codi_venda_grao_comercial_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_venda_grao_comercial.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_venda_grao_comercial {
            get {
                return this._codi_venda_grao_comercial;
            }
            set {
                this.codi_venda_grao_comercialChanging(value);
                this.ReportPropertyChanging("codi_venda_grao_comercial");
                this._codi_venda_grao_comercial = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                this.ReportPropertyChanged("codi_venda_grao_comercial");
                this.codi_venda_grao_comercialChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_venda_grao_comercial;
        partial void codi_venda_grao_comercialChanging(Nullable<global::System.Int16> value);
        partial void codi_venda_grao_comercialChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item data_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_recebimento {
            get {
                return this._data_recebimento;
            }
            set {
                this.data_recebimentoChanging(value);
                this.ReportPropertyChanging("data_recebimento");
                this._data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                this.ReportPropertyChanged("data_recebimento");
                this.data_recebimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        partial void data_recebimentoChanging(Nullable<global::System.DateTime> value);
        partial void data_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item peso_kg_recebido.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal peso_kg_recebido {
            get {
                return this._peso_kg_recebido;
            }
            set {
                this.peso_kg_recebidoChanging(value);
                this.ReportPropertyChanging("peso_kg_recebido");
                this._peso_kg_recebido = StructuralObject.SetValidValue(value, "peso_kg_recebido");
                this.ReportPropertyChanged("peso_kg_recebido");
                this.peso_kg_recebidoChanged();
            }
        }
        private global::System.Decimal _peso_kg_recebido;
        partial void peso_kg_recebidoChanging(global::System.Decimal value);
        partial void peso_kg_recebidoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item qtde_sc_recebido.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal qtde_sc_recebido {
            get {
                return this._qtde_sc_recebido;
            }
            set {
                this.qtde_sc_recebidoChanging(value);
                this.ReportPropertyChanging("qtde_sc_recebido");
                this._qtde_sc_recebido = StructuralObject.SetValidValue(value, "qtde_sc_recebido");
                this.ReportPropertyChanged("qtde_sc_recebido");
                this.qtde_sc_recebidoChanged();
            }
        }
        private global::System.Decimal _qtde_sc_recebido;
        partial void qtde_sc_recebidoChanging(global::System.Decimal value);
        partial void qtde_sc_recebidoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_recebido_real.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_recebido_real {
            get {
                return this._valo_recebido_real;
            }
            set {
                this.valo_recebido_realChanging(value);
                this.ReportPropertyChanging("valo_recebido_real");
                this._valo_recebido_real = StructuralObject.SetValidValue(value, "valo_recebido_real");
                this.ReportPropertyChanged("valo_recebido_real");
                this.valo_recebido_realChanged();
            }
        }
        private global::System.Decimal _valo_recebido_real;
        partial void valo_recebido_realChanging(global::System.Decimal value);
        partial void valo_recebido_realChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_ptax_dolar.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_ptax_dolar {
            get {
                return this._valo_ptax_dolar;
            }
            set {
                this.valo_ptax_dolarChanging(value);
                this.ReportPropertyChanging("valo_ptax_dolar");
                this._valo_ptax_dolar = StructuralObject.SetValidValue(value, "valo_ptax_dolar");
                this.ReportPropertyChanged("valo_ptax_dolar");
                this.valo_ptax_dolarChanged();
            }
        }
        private global::System.Decimal _valo_ptax_dolar;
        partial void valo_ptax_dolarChanging(global::System.Decimal value);
        partial void valo_ptax_dolarChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item valo_recebido_dolar.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_recebido_dolar {
            get {
                return this._valo_recebido_dolar;
            }
            set {
                this.valo_recebido_dolarChanging(value);
                this.ReportPropertyChanging("valo_recebido_dolar");
                this._valo_recebido_dolar = StructuralObject.SetValidValue(value, "valo_recebido_dolar");
                this.ReportPropertyChanged("valo_recebido_dolar");
                this.valo_recebido_dolarChanged();
            }
        }
        private global::System.Decimal _valo_recebido_dolar;
        partial void valo_recebido_dolarChanging(global::System.Decimal value);
        partial void valo_recebido_dolarChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_conta_receber_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 codi_conta_receber_recebimento {
            get {
                return this._codi_conta_receber_recebimento;
            }
            set {
                this.codi_conta_receber_recebimentoChanging(value);
                this.ReportPropertyChanging("codi_conta_receber_recebimento");
                this._codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                this.ReportPropertyChanged("codi_conta_receber_recebimento");
                this.codi_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber_recebimento;
        partial void codi_conta_receber_recebimentoChanging(global::System.Int32 value);
        partial void codi_conta_receber_recebimentoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item obse_recebimento.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_recebimento {
            get {
                return this._obse_recebimento;
            }
            set {
                this.obse_recebimentoChanging(value);
                this.ReportPropertyChanging("obse_recebimento");
                this._obse_recebimento = StructuralObject.SetValidValue(value, true, "obse_recebimento");
                this.ReportPropertyChanged("obse_recebimento");
                this.obse_recebimentoChanged();
            }
        }
        private global::System.String _obse_recebimento;
        partial void obse_recebimentoChanging(global::System.String value);
        partial void obse_recebimentoChanged();
        #endregion
    
    }
    
    /// <summary>
    /// No Metadoc XML available for the model item geral_cargo.
    /// </summary>
    /// <KeyProperties>
    /// codi_cargo
    /// </KeyProperties>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="geral_cargo")]
    public partial class geral_cargo : EntityObject {
        /// <summary>
        /// Create a new geral_cargo object.
        /// </summary>
        /// <param name="codi_cargo">Initial value of the codi_cargo property.</param>
        public static geral_cargo Creategeral_cargo(global::System.Int16 codi_cargo) {
            geral_cargo geral_cargo = new geral_cargo();
            geral_cargo.codi_cargo = codi_cargo;
            return geral_cargo;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadoc XML available for the model item codi_cargo.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_cargo {
            get {
                return this._codi_cargo;
            }
            set {
                if (this._codi_cargo != value) {
                    this.codi_cargoChanging(value);
                    this.ReportPropertyChanging("codi_cargo");
                    this._codi_cargo = StructuralObject.SetValidValue(value, "codi_cargo");
                    this.ReportPropertyChanged("codi_cargo");
                    this.codi_cargoChanged();
                }
            }
        }
        private global::System.Int16 _codi_cargo;
        partial void codi_cargoChanging(global::System.Int16 value);
        partial void codi_cargoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item desc_cargo.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String desc_cargo {
            get {
                return this._desc_cargo;
            }
            set {
                this.desc_cargoChanging(value);
                this.ReportPropertyChanging("desc_cargo");
                this._desc_cargo = StructuralObject.SetValidValue(value, true, "desc_cargo");
                this.ReportPropertyChanged("desc_cargo");
                this.desc_cargoChanged();
            }
        }
        private global::System.String _desc_cargo;
        partial void desc_cargoChanging(global::System.String value);
        partial void desc_cargoChanged();
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadoc XML available for the model item geral_funcionario .
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "geral_cargogeral_funcionario", "geral_funcionario")]
        public EntityCollection<geral_funcionario> geral_funcionario {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<geral_funcionario>("CashModelo.geral_cargogeral_funcionario", "geral_funcionario");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<geral_funcionario>("CashModelo.geral_cargogeral_funcionario", "geral_funcionario", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadoc XML available for the model item geral_departamento_setor.
    /// </summary>
    /// <KeyProperties>
    /// codi_departamento_setor
    /// </KeyProperties>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="geral_departamento_setor")]
    public partial class geral_departamento_setor : EntityObject {
        /// <summary>
        /// Create a new geral_departamento_setor object.
        /// </summary>
        /// <param name="codi_departamento_setor">Initial value of the codi_departamento_setor property.</param>
        /// <param name="nume_conta_salario_base">Initial value of the nume_conta_salario_base property.</param>
        /// <param name="nume_conta_outros_proventos">Initial value of the nume_conta_outros_proventos property.</param>
        /// <param name="nume_conta_pro_labore">Initial value of the nume_conta_pro_labore property.</param>
        /// <param name="nume_conta_salario_familia">Initial value of the nume_conta_salario_familia property.</param>
        /// <param name="nume_conta_ferias">Initial value of the nume_conta_ferias property.</param>
        /// <param name="nume_conta_decimo_terceiro">Initial value of the nume_conta_decimo_terceiro property.</param>
        public static geral_departamento_setor Creategeral_departamento_setor(global::System.Int16 codi_departamento_setor, global::System.Int32 nume_conta_salario_base, global::System.Int32 nume_conta_outros_proventos, global::System.Int16 nume_conta_pro_labore, global::System.Int32 nume_conta_salario_familia, global::System.Int32 nume_conta_ferias, global::System.Int32 nume_conta_decimo_terceiro) {
            geral_departamento_setor geral_departamento_setor = new geral_departamento_setor();
            geral_departamento_setor.codi_departamento_setor = codi_departamento_setor;
            geral_departamento_setor.nume_conta_salario_base = nume_conta_salario_base;
            geral_departamento_setor.nume_conta_outros_proventos = nume_conta_outros_proventos;
            geral_departamento_setor.nume_conta_pro_labore = nume_conta_pro_labore;
            geral_departamento_setor.nume_conta_salario_familia = nume_conta_salario_familia;
            geral_departamento_setor.nume_conta_ferias = nume_conta_ferias;
            geral_departamento_setor.nume_conta_decimo_terceiro = nume_conta_decimo_terceiro;
            return geral_departamento_setor;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadoc XML available for the model item codi_departamento_setor.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_departamento_setor {
            get {
                return this._codi_departamento_setor;
            }
            set {
                if (this._codi_departamento_setor != value) {
                    this.codi_departamento_setorChanging(value);
                    this.ReportPropertyChanging("codi_departamento_setor");
                    this._codi_departamento_setor = StructuralObject.SetValidValue(value, "codi_departamento_setor");
                    this.ReportPropertyChanged("codi_departamento_setor");
                    this.codi_departamento_setorChanged();
                }
            }
        }
        private global::System.Int16 _codi_departamento_setor;
        partial void codi_departamento_setorChanging(global::System.Int16 value);
        partial void codi_departamento_setorChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nome_departamento_setor.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_departamento_setor {
            get {
                return this._nome_departamento_setor;
            }
            set {
                this.nome_departamento_setorChanging(value);
                this.ReportPropertyChanging("nome_departamento_setor");
                this._nome_departamento_setor = StructuralObject.SetValidValue(value, true, "nome_departamento_setor");
                this.ReportPropertyChanged("nome_departamento_setor");
                this.nome_departamento_setorChanged();
            }
        }
        private global::System.String _nome_departamento_setor;
        partial void nome_departamento_setorChanging(global::System.String value);
        partial void nome_departamento_setorChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_conta_operacional.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_conta_operacional {
            get {
                return this._codi_conta_operacional;
            }
            set {
                this.codi_conta_operacionalChanging(value);
                this.ReportPropertyChanging("codi_conta_operacional");
                this._codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
                this.codi_conta_operacionalChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional;
        partial void codi_conta_operacionalChanging(Nullable<global::System.Int16> value);
        partial void codi_conta_operacionalChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item codi_centro_custo.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_centro_custo {
            get {
                return this._codi_centro_custo;
            }
            set {
                this.codi_centro_custoChanging(value);
                this.ReportPropertyChanging("codi_centro_custo");
                this._codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
                this.codi_centro_custoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo;
        partial void codi_centro_custoChanging(Nullable<global::System.Int16> value);
        partial void codi_centro_custoChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_salario_base.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 nume_conta_salario_base {
            get {
                return this._nume_conta_salario_base;
            }
            set {
                this.nume_conta_salario_baseChanging(value);
                this.ReportPropertyChanging("nume_conta_salario_base");
                this._nume_conta_salario_base = StructuralObject.SetValidValue(value, "nume_conta_salario_base");
                this.ReportPropertyChanged("nume_conta_salario_base");
                this.nume_conta_salario_baseChanged();
            }
        }
        private global::System.Int32 _nume_conta_salario_base;
        partial void nume_conta_salario_baseChanging(global::System.Int32 value);
        partial void nume_conta_salario_baseChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_outros_proventos.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 nume_conta_outros_proventos {
            get {
                return this._nume_conta_outros_proventos;
            }
            set {
                this.nume_conta_outros_proventosChanging(value);
                this.ReportPropertyChanging("nume_conta_outros_proventos");
                this._nume_conta_outros_proventos = StructuralObject.SetValidValue(value, "nume_conta_outros_proventos");
                this.ReportPropertyChanged("nume_conta_outros_proventos");
                this.nume_conta_outros_proventosChanged();
            }
        }
        private global::System.Int32 _nume_conta_outros_proventos;
        partial void nume_conta_outros_proventosChanging(global::System.Int32 value);
        partial void nume_conta_outros_proventosChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_pro_labore.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 nume_conta_pro_labore {
            get {
                return this._nume_conta_pro_labore;
            }
            set {
                this.nume_conta_pro_laboreChanging(value);
                this.ReportPropertyChanging("nume_conta_pro_labore");
                this._nume_conta_pro_labore = StructuralObject.SetValidValue(value, "nume_conta_pro_labore");
                this.ReportPropertyChanged("nume_conta_pro_labore");
                this.nume_conta_pro_laboreChanged();
            }
        }
        private global::System.Int16 _nume_conta_pro_labore;
        partial void nume_conta_pro_laboreChanging(global::System.Int16 value);
        partial void nume_conta_pro_laboreChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_salario_familia.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 nume_conta_salario_familia {
            get {
                return this._nume_conta_salario_familia;
            }
            set {
                this.nume_conta_salario_familiaChanging(value);
                this.ReportPropertyChanging("nume_conta_salario_familia");
                this._nume_conta_salario_familia = StructuralObject.SetValidValue(value, "nume_conta_salario_familia");
                this.ReportPropertyChanged("nume_conta_salario_familia");
                this.nume_conta_salario_familiaChanged();
            }
        }
        private global::System.Int32 _nume_conta_salario_familia;
        partial void nume_conta_salario_familiaChanging(global::System.Int32 value);
        partial void nume_conta_salario_familiaChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_ferias.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 nume_conta_ferias {
            get {
                return this._nume_conta_ferias;
            }
            set {
                this.nume_conta_feriasChanging(value);
                this.ReportPropertyChanging("nume_conta_ferias");
                this._nume_conta_ferias = StructuralObject.SetValidValue(value, "nume_conta_ferias");
                this.ReportPropertyChanged("nume_conta_ferias");
                this.nume_conta_feriasChanged();
            }
        }
        private global::System.Int32 _nume_conta_ferias;
        partial void nume_conta_feriasChanging(global::System.Int32 value);
        partial void nume_conta_feriasChanged();
        
        /// <summary>
        /// No Metadoc XML available for the model item nume_conta_decimo_terceiro.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 nume_conta_decimo_terceiro {
            get {
                return this._nume_conta_decimo_terceiro;
            }
            set {
                this.nume_conta_decimo_terceiroChanging(value);
                this.ReportPropertyChanging("nume_conta_decimo_terceiro");
                this._nume_conta_decimo_terceiro = StructuralObject.SetValidValue(value, "nume_conta_decimo_terceiro");
                this.ReportPropertyChanged("nume_conta_decimo_terceiro");
                this.nume_conta_decimo_terceiroChanged();
            }
        }
        private global::System.Int32 _nume_conta_decimo_terceiro;
        partial void nume_conta_decimo_terceiroChanging(global::System.Int32 value);
        partial void nume_conta_decimo_terceiroChanged();
        #endregion
    
    }
}
