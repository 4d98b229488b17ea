using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_oficina_item_nao_cad")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_item_nao_cad : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_item_nao_cad object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_item_nao_cad">Initial value of the codi_ordem_servico_oficina_item_nao_cad property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_o_s_oficina_item_nao_cad Createsupra_o_s_oficina_item_nao_cad(global::System.Int32 codi_ordem_servico_oficina_item_nao_cad, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            // Factory for a new ralritor_o_s_oficina_item_nao_cad that takes every non-nullable
            // column: the key, quantity, unit price, total, discount value, discount percentage,
            // unit cost and total cost. The nullable columns are left at null and must be set
            // afterwards. No total is computed here. valo_total and cust_total are stored as
            // passed, so the caller must keep them consistent with the quantity and the unit
            // figures.
            ralritor_o_s_oficina_item_nao_cad ralritor_o_s_oficina_item_nao_cad = new ralritor_o_s_oficina_item_nao_cad();
            // Every assignment goes through its property setter, so the object reports each change
            // even before it is attached to a context.
            ralritor_o_s_oficina_item_nao_cad.codi_ordem_servico_oficina_item_nao_cad = codi_ordem_servico_oficina_item_nao_cad;
            ralritor_o_s_oficina_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_item_nao_cad.valo_unitario = valo_unitario;
            ralritor_o_s_oficina_item_nao_cad.valo_total = valo_total;
            ralritor_o_s_oficina_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_o_s_oficina_item_nao_cad.perc_desconto = perc_desconto;
            ralritor_o_s_oficina_item_nao_cad.cust_unitario = cust_unitario;
            ralritor_o_s_oficina_item_nao_cad.cust_total = cust_total;
            return ralritor_o_s_oficina_item_nao_cad;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ordem_servico_oficina_item_nao_cad
        {
            get
            {
                return _codi_ordem_servico_oficina_item_nao_cad;
            }
            set
            {
                // The key setter returns early when the value is unchanged. Assigning the same key
                // again raises no change notifications. This matters because Entity Framework
                // rejects changes to the key of an entity it already tracks. A no-op assignment of
                // the current key therefore passes, while a different value on a tracked entity
                // fails.
                if (_codi_ordem_servico_oficina_item_nao_cad != value)
                {
                    // The order in every setter is the same and must be kept: the partial Changing
                    // hook, then ReportPropertyChanging, then the store, then
                    // ReportPropertyChanged, then the Changed hook. The change tracker captures
                    // the original value between the Changing and Changed reports. Moving the
                    // assignment outside that pair would lose the original value used for the
                    // update.
                    Oncodi_ordem_servico_oficina_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina_item_nao_cad");
                    // SetValidValue for a value type passes the value through. It appears here
                    // only to keep the same shape as the reference-type setters.
                    _codi_ordem_servico_oficina_item_nao_cad = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_item_nao_cad");
                    ReportPropertyChanged("codi_ordem_servico_oficina_item_nao_cad");
                    Oncodi_ordem_servico_oficina_item_nao_cadChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It stays 0 when the default constructor is used and no
        /// key is assigned.
        /// </summary>
        private global::System.Int32 _codi_ordem_servico_oficina_item_nao_cad;
        #endregion
        #region Default Constructor
    
        /// <summary>
        /// Default constructor for the ralritor_o_s_oficina_item_nao_cad object.
        /// </summary>
        public ralritor_o_s_oficina_item_nao_cad()
        {
        }
        #endregion
        #region Partial Methods
    
        /// <summary>
        /// Partial hooks with no body here. If no other part of the partial class implements them,
        /// the compiler removes the calls. An implementation in another file can inspect or
        /// validate the value before the change.
        /// </summary>
        partial void Oncodi_ordem_servico_oficina_item_nao_cadChanging(global::System.Int32 value);
        partial void Oncodi_ordem_servico_oficina_item_nao_cadChanged();
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                // Non-key setters have no equality check. Assigning the same value still raises
                // both change reports and both hooks.
                Oncodi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                // Nullable column. Null is stored as given and means no workshop service order is
                // linked.
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                Oncodi_ordem_servico_oficinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void Oncodi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_ordem_servico_oficinaChanged();
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_produto_servico
        {
            get
            {
                return _desc_produto_servico;
            }
            set
            {
                Ondesc_produto_servicoChanging(value);
                ReportPropertyChanging("desc_produto_servico");
                // The true argument allows null. A null description is stored without an
                // exception.
                _desc_produto_servico = StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                Ondesc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void Ondesc_produto_servicoChanging(global::System.String value);
        partial void Ondesc_produto_servicoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_produto
        {
            get
            {
                return _tipo_produto;
            }
            set
            {
                Ontipo_produtoChanging(value);
                ReportPropertyChanging("tipo_produto");
                // Nullable string column. SetValidValue accepts null here because of the true
                // argument.
                _tipo_produto = StructuralObject.SetValidValue(value, true, "tipo_produto");
                ReportPropertyChanged("tipo_produto");
                Ontipo_produtoChanged();
            }
        }
        private global::System.String _tipo_produto;
        partial void Ontipo_produtoChanging(global::System.String value);
        partial void Ontipo_produtoChanged();
        #endregion
    
        #region Primitive Properties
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
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                // Unit of measure is a nullable Int16 code. Null means none was recorded.
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                // Non-nullable decimal. The default is 0 until the factory or the caller sets it.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                // Stored as given. Nothing here links it to valo_total.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
                // Total is stored independently. For example, a quantity of 2 at 15.50 gives 31.00
                // only if the caller computes it.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                // valo_desconto and perc_desconto are separate columns. Neither is derived from
                // the other here, so a caller that changes one must update the other itself.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                // Percentage stored as a plain decimal. The scale, whether 10 or 0.10 means ten
                // percent, is not fixed by this class.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Decimal value);
        partial void Onperc_descontoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                // Cost columns sit beside the price columns and are likewise not recalculated. For
                // example, a quantity of 2 at a unit cost of 4 gives cust_total 8 only if the
                // caller sets it.
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Decimal value);
        partial void Oncust_unitarioChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        private global::System.Decimal _cust_total;
        partial void Oncust_totalChanging(global::System.Decimal value);
        partial void Oncust_totalChanged();
        #endregion
    }
}
namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_oficina_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_parcela : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_parcela object.
        /// </summary>
        /// <param name="codi_ordem_servico_oficina_parcela">Initial value of the codi_ordem_servico_oficina_parcela property.</param>
        /// <param name="nume_parcela">Initial value of the nume_parcela property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="valo_parcela">Initial value of the valo_parcela property.</param>
        public static ralritor_o_s_oficina_parcela Createsupra_o_s_oficina_parcela(global::System.Int32 codi_ordem_servico_oficina_parcela, global::System.Int16 nume_parcela, global::System.Int16 nume_modalidade, global::System.Decimal valo_parcela)
        {
            // Factory for an instalment that requires the key, the instalment number, the modality
            // and the amount. The client, due date and service-order link stay null.
            ralritor_o_s_oficina_parcela ralritor_o_s_oficina_parcela = new ralritor_o_s_oficina_parcela();
            ralritor_o_s_oficina_parcela.codi_ordem_servico_oficina_parcela = codi_ordem_servico_oficina_parcela;
            ralritor_o_s_oficina_parcela.nume_parcela = nume_parcela;
            ralritor_o_s_oficina_parcela.nume_modalidade = nume_modalidade;
            ralritor_o_s_oficina_parcela.valo_parcela = valo_parcela;
            return ralritor_o_s_oficina_parcela;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ordem_servico_oficina_parcela
        {
            get
            {
                return _codi_ordem_servico_oficina_parcela;
            }
            set
            {
                // The equality guard stops a redundant key assignment from firing change reports
                // on a tracked entity.
                if (_codi_ordem_servico_oficina_parcela != value)
                {
                    Oncodi_ordem_servico_oficina_parcelaChanging(value);
                    ReportPropertyChanging("codi_ordem_servico_oficina_parcela");
                    // Value type, so there is no null check. Any Int32 is accepted, including 0
                    // and negative values.
                    _codi_ordem_servico_oficina_parcela = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina_parcela");
                    ReportPropertyChanged("codi_ordem_servico_oficina_parcela");
                    Oncodi_ordem_servico_oficina_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_ordem_servico_oficina_parcela;
        #endregion
        #region Default Constructor
    
        /// <summary>
        /// Default constructor for the ralritor_o_s_oficina_parcela object.
        /// </summary>
        public ralritor_o_s_oficina_parcela()
        {
        }
        #endregion
        #region Partial Methods
    
        partial void Oncodi_ordem_servico_oficina_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_ordem_servico_oficina_parcelaChanged();
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                Oncodi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                // Null leaves the instalment without a workshop service order.
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                Oncodi_ordem_servico_oficinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void Oncodi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_ordem_servico_oficinaChanged();
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Int16 instalment number. Values above 32767 cannot be represented, and nothing
                // here enforces a range or uniqueness.
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Int16 _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Int16 value);
        partial void Onnume_parcelaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // Modality code stored as an Int16 with no validation here.
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Int16 _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Int16 value);
        partial void Onnume_modalidadeChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                // Amount stored as given. The instalments are not checked to sum to any order
                // total.
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Decimal _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Decimal value);
        partial void Onvalo_parcelaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                // The client code is a nullable Int16 here, while the service-order link is Int32.
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // The due date is nullable. Null means no due date has been recorded.
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_oficina_servico_executar")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_o_s_oficina_servico_executar : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_o_s_oficina_servico_executar object.
        /// </summary>
        /// <param name="codi_o_s_oficina_servico_executar">Initial value of the codi_o_s_oficina_servico_executar property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        public static ralritor_o_s_oficina_servico_executar Createsupra_o_s_oficina_servico_executar(global::System.Int32 codi_o_s_oficina_servico_executar, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total)
        {
            // Factory for a service to perform with the key, quantity, unit price and total. The
            // product, description, unit and order link stay null.
            ralritor_o_s_oficina_servico_executar ralritor_o_s_oficina_servico_executar = new ralritor_o_s_oficina_servico_executar();
            ralritor_o_s_oficina_servico_executar.codi_o_s_oficina_servico_executar = codi_o_s_oficina_servico_executar;
            ralritor_o_s_oficina_servico_executar.qtde_produto = qtde_produto;
            ralritor_o_s_oficina_servico_executar.valo_unitario = valo_unitario;
            ralritor_o_s_oficina_servico_executar.valo_total = valo_total;
            return ralritor_o_s_oficina_servico_executar;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_o_s_oficina_servico_executar
        {
            get
            {
                return _codi_o_s_oficina_servico_executar;
            }
            set
            {
                // The key setter skips the change notifications when the value is the same as the
                // current one.
                if (_codi_o_s_oficina_servico_executar != value)
                {
                    Oncodi_o_s_oficina_servico_executarChanging(value);
                    ReportPropertyChanging("codi_o_s_oficina_servico_executar");
                    _codi_o_s_oficina_servico_executar = StructuralObject.SetValidValue(value, "codi_o_s_oficina_servico_executar");
                    ReportPropertyChanged("codi_o_s_oficina_servico_executar");
                    Oncodi_o_s_oficina_servico_executarChanged();
                }
            }
        }
        private global::System.Int32 _codi_o_s_oficina_servico_executar;
        #endregion
        #region Default Constructor
    
        /// <summary>
        /// Default constructor for the ralritor_o_s_oficina_servico_executar object.
        /// </summary>
        public ralritor_o_s_oficina_servico_executar()
        {
        }
        #endregion
        #region Partial Methods
    
        partial void Oncodi_o_s_oficina_servico_executarChanging(global::System.Int32 value);
        partial void Oncodi_o_s_oficina_servico_executarChanged();
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            set
            {
                Oncodi_ordem_servico_oficinaChanging(value);
                ReportPropertyChanging("codi_ordem_servico_oficina");
                // A nullable link to the workshop service order.
                _codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
                Oncodi_ordem_servico_oficinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
        partial void Oncodi_ordem_servico_oficinaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_ordem_servico_oficinaChanged();
        #endregion

        #region Primitive Properties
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
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                // A nullable product code. A service line may omit it and rely on desc_servico
                // instead.
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_servico
        {
            get
            {
                return _desc_servico;
            }
            set
            {
                Ondesc_servicoChanging(value);
                ReportPropertyChanging("desc_servico");
                // Null is allowed because of the true argument.
                _desc_servico = StructuralObject.SetValidValue(value, true, "desc_servico");
                ReportPropertyChanged("desc_servico");
                Ondesc_servicoChanged();
            }
        }
        private global::System.String _desc_servico;
        partial void Ondesc_servicoChanging(global::System.String value);
        partial void Ondesc_servicoChanged();
        #endregion
    
        #region Primitive Properties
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
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                // Nullable Int16 unit-of-measure code.
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                // Quantity for the service. It is not multiplied into valo_total here.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                // Unit price stored as given.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
                // The total is not recomputed from quantity times unit price. For example, 3 at 10
                // gives 30 only if the caller sets it.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
        #endregion
    
    }
}
