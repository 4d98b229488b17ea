/*
 * Defines an Entity Framework entity with an integer key, four more required values and ten
 * optional ones. The required values are two ints and two decimals. The optional ones are a date,
 * four strings, two short codes and three decimal amounts. Each setter stores its value between
 * ReportPropertyChanging and ReportPropertyChanged, so a tracking ObjectContext records the
 * original value and marks the property modified; only the key setter compares before notifying.
 * The static factory takes all five required values at once, so every property the model marks
 * non-nullable gets an explicit value.
 */
namespace Dalvatec
{
    
    /// <summary>
    /// Header record of a spare-part receipt, bound to DalvatecModelo by the attribute names.
    /// IsReference=true keeps object identity when the data contract serializer writes a graph. The
    /// header holds totals only.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_entrada_peca_reposicao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class frota_entrada_peca_reposicao : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// The parameters are exactly the properties whose attribute says IsNullable=false, and
        /// each is assigned through its setter. For example, Create(12, 300, 45, 18.00m, 0m) sets
        /// codi_entrada_peca_reposicao 12, codi_pedido_compra 300, codi_nf_entrada 45,
        /// valo_total_icms 18.00 and valo_total_desconto 0, and leaves all ten optional properties
        /// null.
        /// </summary>
        public static frota_entrada_peca_reposicao Createfrota_entrada_peca_reposicao(int codi_entrada_peca_reposicao, int codi_pedido_compra, int codi_nf_entrada, decimal valo_total_icms, decimal valo_total_desconto)
        {
            frota_entrada_peca_reposicao frota_entrada_peca_reposicao = new frota_entrada_peca_reposicao();
            // A new object's key is 0, so passing 0 here skips the key's notifications entirely,
            // while any other value raises them.
            frota_entrada_peca_reposicao.codi_entrada_peca_reposicao = codi_entrada_peca_reposicao;
            frota_entrada_peca_reposicao.codi_pedido_compra = codi_pedido_compra;
            frota_entrada_peca_reposicao.codi_nf_entrada = codi_nf_entrada;
            frota_entrada_peca_reposicao.valo_total_icms = valo_total_icms;
            frota_entrada_peca_reposicao.valo_total_desconto = valo_total_desconto;
            return frota_entrada_peca_reposicao;
        }

        /// <summary>
        /// Key backing field. Together with EntityKeyProperty=true, its value is what identifies
        /// the row to the context.
        /// </summary>
        private int _codi_entrada_peca_reposicao;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                // Equality guard: an unchanged key raises nothing, unlike every other setter in
                // this class.
                if (_codi_entrada_peca_reposicao != value)
                {
                    ReportPropertyChanging("codi_entrada_peca_reposicao");
                    _codi_entrada_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                    ReportPropertyChanged("codi_entrada_peca_reposicao");
                }
            }
        }

        /// <summary>
        /// Date and time as DateTime?. Null leaves the date unset, and nothing here trims the time
        /// part or adjusts the time zone.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_entrada;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                ReportPropertyChanging("data_entrada");
                _data_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
            }
        }

        private string _nume_documento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                // The true argument lets SetValidValue accept null, which matches IsNullable=true.
                // No length check is made at this level.
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }

        /// <summary>
        /// Nullable short, with a range of -32768 to 32767. A caller holding an int must cast it,
        /// because C# does not convert int to short implicitly.
        /// </summary>
        private global::System.Nullable<short> _codi_relacionamento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }

        private string _obse_entrada;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_entrada
        {
            get
            {
                return _obse_entrada;
            }
            set
            {
                ReportPropertyChanging("obse_entrada");
                _obse_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_entrada");
                ReportPropertyChanged("obse_entrada");
            }
        }

        /// <summary>
        /// This total, valo_total_frete and valo_liquido are stored independently, and no setter
        /// recalculates one from the others. After setting valo_total_produto to 100 and
        /// valo_total_frete to 10, valo_liquido keeps whatever value it was last given.
        /// </summary>
        private global::System.Nullable<decimal> _valo_total_produto;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }

        private global::System.Nullable<decimal> _valo_total_frete;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }

        private global::System.Nullable<decimal> _valo_liquido;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }

        /// <summary>
        /// Required int that cannot hold null. Before the factory or the setter runs, it reads 0.
        /// </summary>
        private int _codi_pedido_compra;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra");
                // The non-nullable int overload has no null to reject, so the value is stored as
                // given.
                _codi_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
            }
        }

        private int _codi_nf_entrada;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nf_entrada
        {
            get
            {
                return _codi_nf_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_nf_entrada");
                _codi_nf_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nf_entrada");
                ReportPropertyChanged("codi_nf_entrada");
            }
        }

        /// <summary>
        /// Free text rather than a fixed set of codes. Any string, including null, is accepted
        /// here, and no list of allowed values is enforced.
        /// </summary>
        private string _situ_entrada_peca;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_entrada_peca
        {
            get
            {
                return _situ_entrada_peca;
            }
            set
            {
                ReportPropertyChanging("situ_entrada_peca");
                _situ_entrada_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_entrada_peca");
                ReportPropertyChanged("situ_entrada_peca");
            }
        }

        private global::System.Nullable<short> _codi_almoxarifado;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
            }
        }

        /// <summary>
        /// Required decimal, unlike the nullable totals above. A new object holds 0 here until a
        /// value is assigned.
        /// </summary>
        private decimal _valo_total_icms;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                // There is no equality check, so even setting 0 again reports a change to a
                // tracking context.
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_icms");
                ReportPropertyChanged("valo_total_icms");
            }
        }

        private decimal _valo_total_desconto;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }

        /// <summary>
        /// This is the last member; like the other string properties, it accepts null and any
        /// length at this level.
        /// </summary>
        private string _hist_lancamento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                ReportPropertyChanging("hist_lancamento");
                _hist_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
            }
        }
    }
}
