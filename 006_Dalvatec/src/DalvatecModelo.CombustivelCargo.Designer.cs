namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_venda_combustivel")]
    public class frota_venda_combustivel : EntityObject
    {
        public static frota_venda_combustivel Createfrota_venda_combustivel(int codi_venda_combustivel)
        {
            frota_venda_combustivel frota_venda_combustivel = new frota_venda_combustivel();
            frota_venda_combustivel.codi_venda_combustivel = codi_venda_combustivel;
            return frota_venda_combustivel;
        }

        private int _codi_venda_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_venda_combustivel
        {
            get
            {
                return _codi_venda_combustivel;
            }
            set
            {
                if (_codi_venda_combustivel != value)
                {
                    ReportPropertyChanging("codi_venda_combustivel");
                    _codi_venda_combustivel = StructuralObject.SetValidValue(value, "codi_venda_combustivel");
                    ReportPropertyChanged("codi_venda_combustivel");
                }
            }
        }

        private Nullable<short> _codi_bomba_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }

        private Nullable<global::System.DateTime> _data_venda_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_venda_combustivel
        {
            get
            {
                return _data_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("data_venda_combustivel");
                _data_venda_combustivel = StructuralObject.SetValidValue(value, "data_venda_combustivel");
                ReportPropertyChanged("data_venda_combustivel");
            }
        }

        private string _nume_documento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }

        private Nullable<short> _codi_relacionamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }

        private Nullable<decimal> _qtde_venda_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> qtde_venda_combustivel
        {
            get
            {
                return _qtde_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("qtde_venda_combustivel");
                _qtde_venda_combustivel = StructuralObject.SetValidValue(value, "qtde_venda_combustivel");
                ReportPropertyChanged("qtde_venda_combustivel");
            }
        }

        private Nullable<decimal> _prec_unitario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
            }
        }

        private Nullable<decimal> _valo_total;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }

        private Nullable<decimal> _cust_unitario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }

        private Nullable<decimal> _cust_total;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }

        private string _obse_venda_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string obse_venda_combustivel
        {
            get
            {
                return _obse_venda_combustivel;
            }
            set
            {
                ReportPropertyChanging("obse_venda_combustivel");
                _obse_venda_combustivel = StructuralObject.SetValidValue(value, true, "obse_venda_combustivel");
                ReportPropertyChanged("obse_venda_combustivel");
            }
        }
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_cargo")]
    public class geral_cargo : EntityObject
    {
        public static geral_cargo Creategeral_cargo(short codi_cargo)
        {
            geral_cargo geral_cargo = new geral_cargo();
            geral_cargo.codi_cargo = codi_cargo;
            return geral_cargo;
        }

        private global::System.Int16 _codi_cargo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_cargo
        {
            get
            {
                return _codi_cargo;
            }
            set
            {
                if (_codi_cargo != value)
                {
                    ReportPropertyChanging("codi_cargo");
                    _codi_cargo = StructuralObject.SetValidValue(value, "codi_cargo");
                    ReportPropertyChanged("codi_cargo");
                }
            }
        }

        private string _desc_cargo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string desc_cargo
        {
            get
            {
                return _desc_cargo;
            }
            set
            {
                ReportPropertyChanging("desc_cargo");
                _desc_cargo = StructuralObject.SetValidValue(value, true, "desc_cargo");
                ReportPropertyChanged("desc_cargo");
            }
        }
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_carta_frete")]
    public class geral_carta_frete : EntityObject
    {
        public static geral_carta_frete Creategeral_carta_frete(short codi_carta_frete, decimal valo_total_frete, decimal valo_adiantamento, decimal qtde_carga, decimal valo_impostos_outros)
        {
            geral_carta_frete geral_carta_frete = new geral_carta_frete();
            geral_carta_frete.codi_carta_frete = codi_carta_frete;
            geral_carta_frete.valo_total_frete = valo_total_frete;
            geral_carta_frete.valo_adiantamento = valo_adiantamento;
            geral_carta_frete.qtde_carga = qtde_carga;
            geral_carta_frete.valo_impostos_outros = valo_impostos_outros;
            return geral_carta_frete;
        }

        private short _codi_carta_frete;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public short codi_carta_frete
        {
            get
            {
                return _codi_carta_frete;
            }
            set
            {
                if (_codi_carta_frete != value)
                {
                    ReportPropertyChanging("codi_carta_frete");
                    _codi_carta_frete = StructuralObject.SetValidValue(value, "codi_carta_frete");
                    ReportPropertyChanged("codi_carta_frete");
                }
            }
        }

        private Nullable<short> _codi_empresa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        private Nullable<global::System.DateTime> _data_carta_frete;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_carta_frete
        {
            get
            {
                return _data_carta_frete;
            }
            set
            {
                ReportPropertyChanging("data_carta_frete");
                _data_carta_frete = StructuralObject.SetValidValue(value, "data_carta_frete");
                ReportPropertyChanged("data_carta_frete");
            }
        }

        private Nullable<short> _codi_transportador;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
            }
        }

        private string _plac_veiculo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }

        private string _plac_carreta1;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string plac_carreta1
        {
            get
            {
                return _plac_carreta1;
            }
            set
            {
                ReportPropertyChanging("plac_carreta1");
                _plac_carreta1 = StructuralObject.SetValidValue(value, true, "plac_carreta1");
                ReportPropertyChanged("plac_carreta1");
            }
        }

        private string _plac_carreta2;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string plac_carreta2
        {
            get
            {
                return _plac_carreta2;
            }
            set
            {
                ReportPropertyChanging("plac_carreta2");
                _plac_carreta2 = StructuralObject.SetValidValue(value, true, "plac_carreta2");
                ReportPropertyChanged("plac_carreta2");
            }
        }

        private string _plac_carreta3;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string plac_carreta3
        {
            get
            {
                return _plac_carreta3;
            }
            set
            {
                ReportPropertyChanging("plac_carreta3");
                _plac_carreta3 = StructuralObject.SetValidValue(value, true, "plac_carreta3");
                ReportPropertyChanged("plac_carreta3");
            }
        }

        private Nullable<short> _codi_relacionamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }

        private decimal _valo_total_frete;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }

        private decimal _valo_adiantamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal valo_adiantamento
        {
            get
            {
                return _valo_adiantamento;
            }
            set
            {
                ReportPropertyChanging("valo_adiantamento");
                _valo_adiantamento = StructuralObject.SetValidValue(value, "valo_adiantamento");
                ReportPropertyChanged("valo_adiantamento");
            }
        }

        private decimal _qtde_carga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal qtde_carga
        {
            get
            {
                return _qtde_carga;
            }
            set
            {
                ReportPropertyChanging("qtde_carga");
                _qtde_carga = StructuralObject.SetValidValue(value, "qtde_carga");
                ReportPropertyChanged("qtde_carga");
            }
        }

        private string _unid_medida;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
            }
        }

        private string _desc_produto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string desc_produto
        {
            get
            {
                return _desc_produto;
            }
            set
            {
                ReportPropertyChanging("desc_produto");
                _desc_produto = StructuralObject.SetValidValue(value, true, "desc_produto");
                ReportPropertyChanged("desc_produto");
            }
        }

        private string _nume_nota_fiscal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, true, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
            }
        }

        private decimal _valo_impostos_outros;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal valo_impostos_outros
        {
            get
            {
                return _valo_impostos_outros;
            }
            set
            {
                ReportPropertyChanging("valo_impostos_outros");
                _valo_impostos_outros = StructuralObject.SetValidValue(value, "valo_impostos_outros");
                ReportPropertyChanged("valo_impostos_outros");
            }
        }
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_categoria_imobilizado")]
    public class geral_categoria_imobilizado : EntityObject
    {
        public static geral_categoria_imobilizado Creategeral_categoria_imobilizado(short codi_categoria_imobilizado, bool stat_utiliza_combustivel, bool stat_utiliza_horimetro_hodometro, bool stat_utiliza_operador, bool stat_utiliza_renavam)
        {
            geral_categoria_imobilizado geral_categoria_imobilizado = new geral_categoria_imobilizado();
            geral_categoria_imobilizado.codi_categoria_imobilizado = codi_categoria_imobilizado;
            geral_categoria_imobilizado.stat_utiliza_combustivel = stat_utiliza_combustivel;
            geral_categoria_imobilizado.stat_utiliza_horimetro_hodometro = stat_utiliza_horimetro_hodometro;
            geral_categoria_imobilizado.stat_utiliza_operador = stat_utiliza_operador;
            geral_categoria_imobilizado.stat_utiliza_renavam = stat_utiliza_renavam;
            return geral_categoria_imobilizado;
        }

        private global::System.Int16 _codi_categoria_imobilizado;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_categoria_imobilizado
        {
            get
            {
                return _codi_categoria_imobilizado;
            }
            set
            {
                if (_codi_categoria_imobilizado != value)
                {
                    ReportPropertyChanging("codi_categoria_imobilizado");
                    _codi_categoria_imobilizado = StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                    ReportPropertyChanged("codi_categoria_imobilizado");
                }
            }
        }

        private string _nome_categoria_imobilizado;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nome_categoria_imobilizado
        {
            get
            {
                return _nome_categoria_imobilizado;
            }
            set
            {
                ReportPropertyChanging("nome_categoria_imobilizado");
                _nome_categoria_imobilizado = StructuralObject.SetValidValue(value, true, "nome_categoria_imobilizado");
                ReportPropertyChanged("nome_categoria_imobilizado");
            }
        }

        private bool _stat_utiliza_combustivel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool stat_utiliza_combustivel
        {
            get
            {
                return _stat_utiliza_combustivel;
            }
            set
            {
                ReportPropertyChanging("stat_utiliza_combustivel");
                _stat_utiliza_combustivel = StructuralObject.SetValidValue(value, "stat_utiliza_combustivel");
                ReportPropertyChanged("stat_utiliza_combustivel");
            }
        }

        private bool _stat_utiliza_horimetro_hodometro;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool stat_utiliza_horimetro_hodometro
        {
            get
            {
                return _stat_utiliza_horimetro_hodometro;
            }
            set
            {
                ReportPropertyChanging("stat_utiliza_horimetro_hodometro");
                _stat_utiliza_horimetro_hodometro = StructuralObject.SetValidValue(value, "stat_utiliza_horimetro_hodometro");
                ReportPropertyChanged("stat_utiliza_horimetro_hodometro");
            }
        }

        private bool _stat_utiliza_operador;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool stat_utiliza_operador
        {
            get
            {
                return _stat_utiliza_operador;
            }
            set
            {
                ReportPropertyChanging("stat_utiliza_operador");
                _stat_utiliza_operador = StructuralObject.SetValidValue(value, "stat_utiliza_operador");
                ReportPropertyChanged("stat_utiliza_operador");
            }
        }

        private bool _stat_utiliza_renavam;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool stat_utiliza_renavam
        {
            get
            {
                return _stat_utiliza_renavam;
            }
            set
            {
                ReportPropertyChanging("stat_utiliza_renavam");
                _stat_utiliza_renavam = StructuralObject.SetValidValue(value, "stat_utiliza_renavam");
                ReportPropertyChanged("stat_utiliza_renavam");
            }
        }
    }
}
