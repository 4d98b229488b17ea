namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;


    /// <summary>
    /// Maps to the entity "frota_entrada_combustivel" in the "DalvatecModelo" conceptual model. The
    /// class name, the property names and the strings passed to
    /// ReportPropertyChanging/ReportPropertyChanged must all match that model, or Entity Framework
    /// cannot map the type. IsReference=true makes the data contract serializer keep object
    /// identity, so an instance reached twice in a graph is written once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_entrada_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_entrada_combustivel : EntityObject
    {

        #region Factory Method
    
        /// <summary>
        /// Create a new frota_entrada_combustivel object.
        /// </summary>
        /// <param name="codi_entrada_combustivel">Initial value of the codi_entrada_combustivel property.</param>
        public static frota_entrada_combustivel Createfrota_entrada_combustivel(int codi_entrada_combustivel)
        {
            // Only the key is required here. Every other property is nullable and stays null until
            // assigned.
            frota_entrada_combustivel frota_entrada_combustivel = new frota_entrada_combustivel();
            frota_entrada_combustivel.codi_entrada_combustivel = codi_entrada_combustivel;
            return frota_entrada_combustivel;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_entrada_combustivel
        {
            get
            {
                return _codi_entrada_combustivel;
            }
            set
            {
                // The key is the only property guarded by an equality check. Reporting a change on
                // the key of an entity attached to an ObjectContext throws. With the guard,
                // assigning the same key again is a no-op, so only a real key change reaches the
                // state manager.
                if (_codi_entrada_combustivel != value)
                {
                    // Order matters. ReportPropertyChanging must run before the field is written
                    // so the state manager can record the original value. ReportPropertyChanged
                    // then marks the property as modified.
                    ReportPropertyChanging("codi_entrada_combustivel");
                    _codi_entrada_combustivel = StructuralObject.SetValidValue(value, "codi_entrada_combustivel");
                    ReportPropertyChanged("codi_entrada_combustivel");
                }
            }
        }
        private int _codi_entrada_combustivel;
        /// <summary>
        /// Declared as short, so only pump codes from -32768 to 32767 fit. A column holding a
        /// larger value cannot be materialized into this property.
        /// </summary>
        private global::System.Nullable<short> _codi_bomba_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // Non-key setters report a change even when the new value equals the old one. On a
                // tracked entity, assigning the same value still marks the property as modified
                // and includes it in the next update.
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrada_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrada_combustivel
        {
            get
            {
                return _data_entrada_combustivel;
            }
            set
            {
                ReportPropertyChanging("data_entrada_combustivel");
                _data_entrada_combustivel = StructuralObject.SetValidValue(value, "data_entrada_combustivel");
                ReportPropertyChanged("data_entrada_combustivel");
            }
        }
        /// <summary>
        /// Short like the pump code, so supplier codes above 32767 do not fit.
        /// </summary>
        private global::System.Nullable<short> _codi_fornecedor;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_fornecedor
        {
            get
            {
                return _codi_fornecedor;
            }
            set
            {
                ReportPropertyChanging("codi_fornecedor");
                _codi_fornecedor = StructuralObject.SetValidValue(value, "codi_fornecedor");
                ReportPropertyChanged("codi_fornecedor");
            }
        }
        private global::System.Nullable<decimal> _qtde_entrada_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> qtde_entrada_combustivel
        {
            get
            {
                return _qtde_entrada_combustivel;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada_combustivel");
                _qtde_entrada_combustivel = StructuralObject.SetValidValue(value, "qtde_entrada_combustivel");
                ReportPropertyChanged("qtde_entrada_combustivel");
            }
        }
        private global::System.Nullable<decimal> _prec_unitario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> prec_unitario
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
        private global::System.Nullable<decimal> _valo_total_entrada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_entrada
        {
            get
            {
                return _valo_total_entrada;
            }
            set
            {
                ReportPropertyChanging("valo_total_entrada");
                _valo_total_entrada = StructuralObject.SetValidValue(value, "valo_total_entrada");
                ReportPropertyChanged("valo_total_entrada");
            }
        }
        private string _obse_entrada_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_entrada_combustivel
        {
            get
            {
                return _obse_entrada_combustivel;
            }
            set
            {
                ReportPropertyChanging("obse_entrada_combustivel");
                // The true argument allows null for this string, matching IsNullable=true. Passing
                // false would make SetValidValue reject null.
                _obse_entrada_combustivel = StructuralObject.SetValidValue(value, true, "obse_entrada_combustivel");
                ReportPropertyChanged("obse_entrada_combustivel");
            }
        }
        private string _nume_documento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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

        #endregion

    
    }
    
    /// <summary>
    /// Maps to "frota_entrada_defensivo_fertilizante" in the same model. The same name-matching and
    /// reference-preserving rules apply as for frota_entrada_combustivel.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_entrada_defensivo_fertilizante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_entrada_defensivo_fertilizante : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_entrada_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_entrada_defensivo_fertilizante">Initial value of the codi_entrada_defensivo_fertilizante property.</param>
        /// <param name="codi_pedido_compra">Initial value of the codi_pedido_compra property.</param>
        /// <param name="codi_nf_entrada">Initial value of the codi_nf_entrada property.</param>
        /// <param name="valo_total_icms">Initial value of the valo_total_icms property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        public static frota_entrada_defensivo_fertilizante Createfrota_entrada_defensivo_fertilizante(int codi_entrada_defensivo_fertilizante, int codi_pedido_compra, int codi_nf_entrada, decimal valo_total_icms, decimal valo_total_desconto)
        {
            // The factory takes every non-nullable column besides the key: purchase order,
            // invoice, ICMS total and discount total. If an instance is built with new instead,
            // these keep their defaults (0 and 0m) and are saved as such.
            frota_entrada_defensivo_fertilizante frota_entrada_defensivo_fertilizante = new frota_entrada_defensivo_fertilizante();
            frota_entrada_defensivo_fertilizante.codi_entrada_defensivo_fertilizante = codi_entrada_defensivo_fertilizante;
            frota_entrada_defensivo_fertilizante.codi_pedido_compra = codi_pedido_compra;
            frota_entrada_defensivo_fertilizante.codi_nf_entrada = codi_nf_entrada;
            frota_entrada_defensivo_fertilizante.valo_total_icms = valo_total_icms;
            frota_entrada_defensivo_fertilizante.valo_total_desconto = valo_total_desconto;
            return frota_entrada_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_entrada_defensivo_fertilizante
        {
            get
            {
                return _codi_entrada_defensivo_fertilizante;
            }
            set
            {
                // Same key guard as frota_entrada_combustivel: only a differing value is reported,
                // because changing the key of an attached entity throws.
                if (_codi_entrada_defensivo_fertilizante != value)
                {
                    ReportPropertyChanging("codi_entrada_defensivo_fertilizante");
                    _codi_entrada_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_entrada_defensivo_fertilizante");
                    ReportPropertyChanged("codi_entrada_defensivo_fertilizante");
                }
            }
        }
        private int _codi_entrada_defensivo_fertilizante;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrada
        {
            get
            {
                return _data_entrada;
            }
            set
            {
                ReportPropertyChanging("data_entrada");
                _data_entrada = StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        private string _nume_documento;
    
        /// <summary>
        /// Declared as short, so codes are limited to -32768 to 32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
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
        private global::System.Nullable<short> _codi_relacionamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_entrada
        {
            get
            {
                return _obse_entrada;
            }
            set
            {
                ReportPropertyChanging("obse_entrada");
                _obse_entrada = StructuralObject.SetValidValue(value, true, "obse_entrada");
                ReportPropertyChanged("obse_entrada");
            }
        }
        private string _obse_entrada;
    
        /// <summary>
        /// Product, freight and net totals are nullable and independent. Nothing in this class
        /// computes valo_liquido from the other totals, so keeping them consistent is up to the
        /// caller.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }
        private global::System.Nullable<decimal> _valo_total_produto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total_frete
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
        private global::System.Nullable<decimal> _valo_total_frete;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private global::System.Nullable<decimal> _valo_liquido;
    
        /// <summary>
        /// Not nullable, unlike most columns here. It cannot hold "no purchase order", and an unset
        /// value is stored as 0. Being a non-key property, it has no equality guard.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra");
                _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
            }
        }
        private int _codi_pedido_compra;
    
        /// <summary>
        /// Also non-nullable, so an unset invoice reference is stored as 0 rather than null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_nf_entrada
        {
            get
            {
                return _codi_nf_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_nf_entrada");
                _codi_nf_entrada = StructuralObject.SetValidValue(value, "codi_nf_entrada");
                ReportPropertyChanged("codi_nf_entrada");
            }
        }
        private int _codi_nf_entrada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_entrada
        {
            get
            {
                return _situ_entrada;
            }
            set
            {
                ReportPropertyChanging("situ_entrada");
                // Status is free text with null allowed. This class places no restriction on which
                // values are accepted.
                _situ_entrada = StructuralObject.SetValidValue(value, true, "situ_entrada");
                ReportPropertyChanged("situ_entrada");
            }
        }
        private string _situ_entrada;
    
        /// <summary>
        /// Non-nullable decimal, so a missing ICMS total is stored as 0m rather than null. Code
        /// reading it cannot tell "zero tax" from "not filled in".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = StructuralObject.SetValidValue(value, "valo_total_icms");
                ReportPropertyChanged("valo_total_icms");
            }
        }
        private decimal _valo_total_icms;
    
        /// <summary>
        /// Non-nullable like valo_total_icms: an unset discount total is stored as 0m.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }
        private decimal _valo_total_desconto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                ReportPropertyChanging("hist_lancamento");
                // Null is allowed for the entry history, like the other string columns in this
                // class.
                _hist_lancamento = StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
            }
        }
        private string _hist_lancamento;

        #endregion

    
    }
}
