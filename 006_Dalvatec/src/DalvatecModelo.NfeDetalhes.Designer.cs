namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_item_d_i")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class fiscal_nfe_item_d_i : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_nfe_item_d_i object.
        /// </summary>
        /// <param name="codi_nfe_item_d_i">Initial value of the codi_nfe_item_d_i property.</param>
        /// <param name="valo_afrmm">Initial value of the valo_afrmm property.</param>
        public static fiscal_nfe_item_d_i Createfiscal_nfe_item_d_i(global::System.Int32 codi_nfe_item_d_i, global::System.Decimal valo_afrmm)
        {
            fiscal_nfe_item_d_i fiscal_nfe_item_d_i = new fiscal_nfe_item_d_i();
            fiscal_nfe_item_d_i.codi_nfe_item_d_i = codi_nfe_item_d_i;
            fiscal_nfe_item_d_i.valo_afrmm = valo_afrmm;
            return fiscal_nfe_item_d_i;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe_item_d_i
        {
            get
            {
                return _codi_nfe_item_d_i;
            }
            set
            {
                if (_codi_nfe_item_d_i != value)
                {
                    Oncodi_nfe_item_d_iChanging(value);
                    ReportPropertyChanging("codi_nfe_item_d_i");
                    _codi_nfe_item_d_i = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_item_d_i");
                    ReportPropertyChanged("codi_nfe_item_d_i");
                    Oncodi_nfe_item_d_iChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_item_d_i;
        partial void Oncodi_nfe_item_d_iChanging(global::System.Int32 value);
        partial void Oncodi_nfe_item_d_iChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe_item
        {
            get
            {
                return _codi_nfe_item;
            }
            set
            {
                Oncodi_nfe_itemChanging(value);
                ReportPropertyChanging("codi_nfe_item");
                _codi_nfe_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_item");
                ReportPropertyChanged("codi_nfe_item");
                Oncodi_nfe_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe_item;
        partial void Oncodi_nfe_itemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfe_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_d_i
        {
            get
            {
                return _nume_d_i;
            }
            set
            {
                Onnume_d_iChanging(value);
                ReportPropertyChanging("nume_d_i");
                _nume_d_i = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_d_i");
                ReportPropertyChanged("nume_d_i");
                Onnume_d_iChanged();
            }
        }
        private global::System.String _nume_d_i;
        partial void Onnume_d_iChanging(global::System.String value);
        partial void Onnume_d_iChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_registro_d_i
        {
            get
            {
                return _data_registro_d_i;
            }
            set
            {
                Ondata_registro_d_iChanging(value);
                ReportPropertyChanging("data_registro_d_i");
                _data_registro_d_i = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_registro_d_i");
                ReportPropertyChanged("data_registro_d_i");
                Ondata_registro_d_iChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_registro_d_i;
        partial void Ondata_registro_d_iChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_registro_d_iChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cida_desembaraco
        {
            get
            {
                return _cida_desembaraco;
            }
            set
            {
                Oncida_desembaracoChanging(value);
                ReportPropertyChanging("cida_desembaraco");
                _cida_desembaraco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cida_desembaraco");
                ReportPropertyChanged("cida_desembaraco");
                Oncida_desembaracoChanged();
            }
        }
        private global::System.String _cida_desembaraco;
        partial void Oncida_desembaracoChanging(global::System.String value);
        partial void Oncida_desembaracoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String esta_uf_desembaraco
        {
            get
            {
                return _esta_uf_desembaraco;
            }
            set
            {
                Onesta_uf_desembaracoChanging(value);
                ReportPropertyChanging("esta_uf_desembaraco");
                _esta_uf_desembaraco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "esta_uf_desembaraco");
                ReportPropertyChanged("esta_uf_desembaraco");
                Onesta_uf_desembaracoChanged();
            }
        }
        private global::System.String _esta_uf_desembaraco;
        partial void Onesta_uf_desembaracoChanging(global::System.String value);
        partial void Onesta_uf_desembaracoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_desembaraco
        {
            get
            {
                return _data_desembaraco;
            }
            set
            {
                Ondata_desembaracoChanging(value);
                ReportPropertyChanging("data_desembaraco");
                _data_desembaraco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_desembaraco");
                ReportPropertyChanged("data_desembaraco");
                Ondata_desembaracoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_desembaraco;
        partial void Ondata_desembaracoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_desembaracoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_via_transporte
        {
            get
            {
                return _tipo_via_transporte;
            }
            set
            {
                Ontipo_via_transporteChanging(value);
                ReportPropertyChanging("tipo_via_transporte");
                _tipo_via_transporte = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_via_transporte");
                ReportPropertyChanged("tipo_via_transporte");
                Ontipo_via_transporteChanged();
            }
        }
        private global::System.String _tipo_via_transporte;
        partial void Ontipo_via_transporteChanging(global::System.String value);
        partial void Ontipo_via_transporteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_intermedio_importacao
        {
            get
            {
                return _tipo_intermedio_importacao;
            }
            set
            {
                Ontipo_intermedio_importacaoChanging(value);
                ReportPropertyChanging("tipo_intermedio_importacao");
                _tipo_intermedio_importacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_intermedio_importacao");
                ReportPropertyChanged("tipo_intermedio_importacao");
                Ontipo_intermedio_importacaoChanged();
            }
        }
        private global::System.String _tipo_intermedio_importacao;
        partial void Ontipo_intermedio_importacaoChanging(global::System.String value);
        partial void Ontipo_intermedio_importacaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String codi_exportador
        {
            get
            {
                return _codi_exportador;
            }
            set
            {
                Oncodi_exportadorChanging(value);
                ReportPropertyChanging("codi_exportador");
                _codi_exportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "codi_exportador");
                ReportPropertyChanged("codi_exportador");
                Oncodi_exportadorChanged();
            }
        }
        private global::System.String _codi_exportador;
        partial void Oncodi_exportadorChanging(global::System.String value);
        partial void Oncodi_exportadorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String codi_fabricante
        {
            get
            {
                return _codi_fabricante;
            }
            set
            {
                Oncodi_fabricanteChanging(value);
                ReportPropertyChanging("codi_fabricante");
                _codi_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "codi_fabricante");
                ReportPropertyChanged("codi_fabricante");
                Oncodi_fabricanteChanged();
            }
        }
        private global::System.String _codi_fabricante;
        partial void Oncodi_fabricanteChanging(global::System.String value);
        partial void Oncodi_fabricanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_afrmm
        {
            get
            {
                return _valo_afrmm;
            }
            set
            {
                Onvalo_afrmmChanging(value);
                ReportPropertyChanging("valo_afrmm");
                _valo_afrmm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_afrmm");
                ReportPropertyChanged("valo_afrmm");
                Onvalo_afrmmChanged();
            }
        }
        private global::System.Decimal _valo_afrmm;
        partial void Onvalo_afrmmChanging(global::System.Decimal value);
        partial void Onvalo_afrmmChanged();

        #endregion

    
    }
}
namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_item_rastro_medicamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class fiscal_nfe_item_rastro_medicamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_nfe_item_rastro_medicamento object.
        /// </summary>
        /// <param name="codi_nfe_item_rastro_medicamento">Initial value of the codi_nfe_item_rastro_medicamento property.</param>
        public static fiscal_nfe_item_rastro_medicamento Createfiscal_nfe_item_rastro_medicamento(global::System.Int32 codi_nfe_item_rastro_medicamento)
        {
            fiscal_nfe_item_rastro_medicamento fiscal_nfe_item_rastro_medicamento = new fiscal_nfe_item_rastro_medicamento();
            fiscal_nfe_item_rastro_medicamento.codi_nfe_item_rastro_medicamento = codi_nfe_item_rastro_medicamento;
            return fiscal_nfe_item_rastro_medicamento;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe_item_rastro_medicamento
        {
            get
            {
                return _codi_nfe_item_rastro_medicamento;
            }
            set
            {
                if (_codi_nfe_item_rastro_medicamento != value)
                {
                    Oncodi_nfe_item_rastro_medicamentoChanging(value);
                    ReportPropertyChanging("codi_nfe_item_rastro_medicamento");
                    _codi_nfe_item_rastro_medicamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_item_rastro_medicamento");
                    ReportPropertyChanged("codi_nfe_item_rastro_medicamento");
                    Oncodi_nfe_item_rastro_medicamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_item_rastro_medicamento;
        partial void Oncodi_nfe_item_rastro_medicamentoChanging(global::System.Int32 value);
        partial void Oncodi_nfe_item_rastro_medicamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe_item
        {
            get
            {
                return _codi_nfe_item;
            }
            set
            {
                Oncodi_nfe_itemChanging(value);
                ReportPropertyChanging("codi_nfe_item");
                _codi_nfe_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_item");
                ReportPropertyChanged("codi_nfe_item");
                Oncodi_nfe_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe_item;
        partial void Oncodi_nfe_itemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfe_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_produto_anvisa
        {
            get
            {
                return _nume_codigo_produto_anvisa;
            }
            set
            {
                Onnume_codigo_produto_anvisaChanging(value);
                ReportPropertyChanging("nume_codigo_produto_anvisa");
                _nume_codigo_produto_anvisa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_produto_anvisa");
                ReportPropertyChanged("nume_codigo_produto_anvisa");
                Onnume_codigo_produto_anvisaChanged();
            }
        }
        private global::System.String _nume_codigo_produto_anvisa;
        partial void Onnume_codigo_produto_anvisaChanging(global::System.String value);
        partial void Onnume_codigo_produto_anvisaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> prec_maximo_consumidor
        {
            get
            {
                return _prec_maximo_consumidor;
            }
            set
            {
                Onprec_maximo_consumidorChanging(value);
                ReportPropertyChanging("prec_maximo_consumidor");
                _prec_maximo_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_maximo_consumidor");
                ReportPropertyChanged("prec_maximo_consumidor");
                Onprec_maximo_consumidorChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _prec_maximo_consumidor;
        partial void Onprec_maximo_consumidorChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onprec_maximo_consumidorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_lote_produto
        {
            get
            {
                return _nume_lote_produto;
            }
            set
            {
                Onnume_lote_produtoChanging(value);
                ReportPropertyChanging("nume_lote_produto");
                _nume_lote_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_lote_produto");
                ReportPropertyChanged("nume_lote_produto");
                Onnume_lote_produtoChanged();
            }
        }
        private global::System.String _nume_lote_produto;
        partial void Onnume_lote_produtoChanging(global::System.String value);
        partial void Onnume_lote_produtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_produto_lote
        {
            get
            {
                return _qtde_produto_lote;
            }
            set
            {
                Onqtde_produto_loteChanging(value);
                ReportPropertyChanging("qtde_produto_lote");
                _qtde_produto_lote = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto_lote");
                ReportPropertyChanged("qtde_produto_lote");
                Onqtde_produto_loteChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _qtde_produto_lote;
        partial void Onqtde_produto_loteChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onqtde_produto_loteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_fabricacao
        {
            get
            {
                return _data_fabricacao;
            }
            set
            {
                Ondata_fabricacaoChanging(value);
                ReportPropertyChanging("data_fabricacao");
                _data_fabricacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_fabricacao");
                ReportPropertyChanged("data_fabricacao");
                Ondata_fabricacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_fabricacao;
        partial void Ondata_fabricacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_fabricacaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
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

        #endregion

    
    }
}
namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_local_entrega")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class fiscal_nfe_local_entrega : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_nfe_local_entrega object.
        /// </summary>
        /// <param name="codi_nfe_local_entrega">Initial value of the codi_nfe_local_entrega property.</param>
        public static fiscal_nfe_local_entrega Createfiscal_nfe_local_entrega(global::System.Int32 codi_nfe_local_entrega)
        {
            fiscal_nfe_local_entrega fiscal_nfe_local_entrega = new fiscal_nfe_local_entrega();
            fiscal_nfe_local_entrega.codi_nfe_local_entrega = codi_nfe_local_entrega;
            return fiscal_nfe_local_entrega;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe_local_entrega
        {
            get
            {
                return _codi_nfe_local_entrega;
            }
            set
            {
                if (_codi_nfe_local_entrega != value)
                {
                    Oncodi_nfe_local_entregaChanging(value);
                    ReportPropertyChanging("codi_nfe_local_entrega");
                    _codi_nfe_local_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_local_entrega");
                    ReportPropertyChanged("codi_nfe_local_entrega");
                    Oncodi_nfe_local_entregaChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_local_entrega;
        partial void Oncodi_nfe_local_entregaChanging(global::System.Int32 value);
        partial void Oncodi_nfe_local_entregaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_razao_social
        {
            get
            {
                return _nome_razao_social;
            }
            set
            {
                Onnome_razao_socialChanging(value);
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
                Onnome_razao_socialChanged();
            }
        }
        private global::System.String _nome_razao_social;
        partial void Onnome_razao_socialChanging(global::System.String value);
        partial void Onnome_razao_socialChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnpj
        {
            get
            {
                return _nume_cnpj;
            }
            set
            {
                Onnume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onnume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onnume_cnpjChanging(global::System.String value);
        partial void Onnume_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf
        {
            get
            {
                return _nume_cpf;
            }
            set
            {
                Onnume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ie
        {
            get
            {
                return _nume_ie;
            }
            set
            {
                Onnume_ieChanging(value);
                ReportPropertyChanging("nume_ie");
                _nume_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
                Onnume_ieChanged();
            }
        }
        private global::System.String _nume_ie;
        partial void Onnume_ieChanging(global::System.String value);
        partial void Onnume_ieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                Onende_logradouroChanging(value);
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
                Onende_logradouroChanged();
            }
        }
        private global::System.String _ende_logradouro;
        partial void Onende_logradouroChanging(global::System.String value);
        partial void Onende_logradouroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_nume
        {
            get
            {
                return _ende_nume;
            }
            set
            {
                Onende_numeChanging(value);
                ReportPropertyChanging("ende_nume");
                _ende_nume = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
                Onende_numeChanged();
            }
        }
        private global::System.String _ende_nume;
        partial void Onende_numeChanging(global::System.String value);
        partial void Onende_numeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                Onende_complementoChanging(value);
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
                Onende_complementoChanged();
            }
        }
        private global::System.String _ende_complemento;
        partial void Onende_complementoChanging(global::System.String value);
        partial void Onende_complementoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                Onende_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                Onende_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void Onende_bairroChanging(global::System.String value);
        partial void Onende_bairroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                Onfone_celularChanging(value);
                ReportPropertyChanging("fone_celular");
                _fone_celular = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
                Onfone_celularChanged();
            }
        }
        private global::System.String _fone_celular;
        partial void Onfone_celularChanging(global::System.String value);
        partial void Onfone_celularChanged();

        #endregion

    
    }
}
namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_modalidade_pagamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class fiscal_nfe_modalidade_pagamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_nfe_modalidade_pagamento object.
        /// </summary>
        /// <param name="codi_nfe_modalidade_pagamento">Initial value of the codi_nfe_modalidade_pagamento property.</param>
        /// <param name="nume_parcela">Initial value of the nume_parcela property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="codi_bandeira_cartao_nfe">Initial value of the codi_bandeira_cartao_nfe property.</param>
        /// <param name="valo_modalidade">Initial value of the valo_modalidade property.</param>
        public static fiscal_nfe_modalidade_pagamento Createfiscal_nfe_modalidade_pagamento(global::System.Int32 codi_nfe_modalidade_pagamento, global::System.Int16 nume_parcela, global::System.Int16 nume_modalidade, global::System.Int16 codi_bandeira_cartao_nfe, global::System.Decimal valo_modalidade)
        {
            fiscal_nfe_modalidade_pagamento fiscal_nfe_modalidade_pagamento = new fiscal_nfe_modalidade_pagamento();
            fiscal_nfe_modalidade_pagamento.codi_nfe_modalidade_pagamento = codi_nfe_modalidade_pagamento;
            fiscal_nfe_modalidade_pagamento.nume_parcela = nume_parcela;
            fiscal_nfe_modalidade_pagamento.nume_modalidade = nume_modalidade;
            fiscal_nfe_modalidade_pagamento.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            fiscal_nfe_modalidade_pagamento.valo_modalidade = valo_modalidade;
            return fiscal_nfe_modalidade_pagamento;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe_modalidade_pagamento
        {
            get
            {
                return _codi_nfe_modalidade_pagamento;
            }
            set
            {
                if (_codi_nfe_modalidade_pagamento != value)
                {
                    Oncodi_nfe_modalidade_pagamentoChanging(value);
                    ReportPropertyChanging("codi_nfe_modalidade_pagamento");
                    _codi_nfe_modalidade_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_modalidade_pagamento");
                    ReportPropertyChanged("codi_nfe_modalidade_pagamento");
                    Oncodi_nfe_modalidade_pagamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_nfe_modalidade_pagamento;
        partial void Oncodi_nfe_modalidade_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_nfe_modalidade_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                Oncodi_nfeChanging(value);
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Int16 _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Int16 value);
        partial void Onnume_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Int16 _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Int16 value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_bandeira_cartao_nfe
        {
            get
            {
                return _codi_bandeira_cartao_nfe;
            }
            set
            {
                Oncodi_bandeira_cartao_nfeChanging(value);
                ReportPropertyChanging("codi_bandeira_cartao_nfe");
                _codi_bandeira_cartao_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                ReportPropertyChanged("codi_bandeira_cartao_nfe");
                Oncodi_bandeira_cartao_nfeChanged();
            }
        }
        private global::System.Int16 _codi_bandeira_cartao_nfe;
        partial void Oncodi_bandeira_cartao_nfeChanging(global::System.Int16 value);
        partial void Oncodi_bandeira_cartao_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_modalidade
        {
            get
            {
                return _valo_modalidade;
            }
            set
            {
                Onvalo_modalidadeChanging(value);
                ReportPropertyChanging("valo_modalidade");
                _valo_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_modalidade");
                ReportPropertyChanged("valo_modalidade");
                Onvalo_modalidadeChanged();
            }
        }
        private global::System.Decimal _valo_modalidade;
        partial void Onvalo_modalidadeChanging(global::System.Decimal value);
        partial void Onvalo_modalidadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_duplicata
        {
            get
            {
                return _nume_duplicata;
            }
            set
            {
                Onnume_duplicataChanging(value);
                ReportPropertyChanging("nume_duplicata");
                _nume_duplicata = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_duplicata");
                ReportPropertyChanged("nume_duplicata");
                Onnume_duplicataChanged();
            }
        }
        private global::System.String _nume_duplicata;
        partial void Onnume_duplicataChanging(global::System.String value);
        partial void Onnume_duplicataChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico
        {
            get
            {
                return _nume_autorizacao_meio_eletronico;
            }
            set
            {
                Onnume_autorizacao_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                _nume_autorizacao_meio_eletronico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                ReportPropertyChanged("nume_autorizacao_meio_eletronico");
                Onnume_autorizacao_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_autorizacao_meio_eletronico;
        partial void Onnume_autorizacao_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_autorizacao_meio_eletronicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_modalidade_outros
        {
            get
            {
                return _desc_modalidade_outros;
            }
            set
            {
                Ondesc_modalidade_outrosChanging(value);
                ReportPropertyChanging("desc_modalidade_outros");
                _desc_modalidade_outros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_modalidade_outros");
                ReportPropertyChanged("desc_modalidade_outros");
                Ondesc_modalidade_outrosChanged();
            }
        }
        private global::System.String _desc_modalidade_outros;
        partial void Ondesc_modalidade_outrosChanging(global::System.String value);
        partial void Ondesc_modalidade_outrosChanged();

        #endregion

    
    }
}
