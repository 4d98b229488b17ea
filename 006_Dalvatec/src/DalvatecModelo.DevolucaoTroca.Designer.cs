namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Entity mapped to the ralritor_devolucao_troca_item table of the DalvatecModelo model;
    /// IsReference on the data contract keeps shared object references intact when the graph is
    /// serialized.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "DalvatecModelo", Name = "ralritor_devolucao_troca_item")]
    [DataContract(IsReference = true)]
    public class ralritor_devolucao_troca_item : EntityObject
    {
        /// <summary>
        /// Create a new ralritor_devolucao_troca_item instance.
        /// </summary>
        public static ralritor_devolucao_troca_item Createsupra_devolucao_troca_item(int codi_devolucao_troca_item, decimal qtde_trocada_produto, decimal valo_unitario, decimal valo_total, decimal cust_unitario, decimal perc_encargos_sobre_venda, decimal valo_desconto, decimal perc_desconto)
        {
            // The factory sets only the key and the non-nullable columns; every nullable column
            // stays null until assigned.
            ralritor_devolucao_troca_item ralritor_devolucao_troca_item = new ralritor_devolucao_troca_item();
            ralritor_devolucao_troca_item.codi_devolucao_troca_item = codi_devolucao_troca_item;
            ralritor_devolucao_troca_item.qtde_trocada_produto = qtde_trocada_produto;
            ralritor_devolucao_troca_item.valo_unitario = valo_unitario;
            ralritor_devolucao_troca_item.valo_total = valo_total;
            ralritor_devolucao_troca_item.cust_unitario = cust_unitario;
            ralritor_devolucao_troca_item.perc_encargos_sobre_venda = perc_encargos_sobre_venda;
            ralritor_devolucao_troca_item.valo_desconto = valo_desconto;
            ralritor_devolucao_troca_item.perc_desconto = perc_desconto;
            return ralritor_devolucao_troca_item;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Entity key: it must be unique among the items, and it is the only property whose setter
        /// checks for an unchanged value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int codi_devolucao_troca_item
        {
            get
            {
                return _codi_devolucao_troca_item;
            }
            set
            {
                // The key setter skips notification when the value is unchanged, so re-assigning
                // the same key does not mark the entity modified; a real change to the key of a
                // tracked entity is rejected by the Entity Framework change tracker.
                if (_codi_devolucao_troca_item != value)
                {
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it; the tracker records the original value
                    // between the two calls, and swapping them loses the original.
                    ReportPropertyChanging("codi_devolucao_troca_item");
                    _codi_devolucao_troca_item = StructuralObject.SetValidValue(value, "codi_devolucao_troca_item");
                    ReportPropertyChanged("codi_devolucao_troca_item");
                }
            }
        }
        private int _codi_devolucao_troca_item;
    
        /// <summary>
        /// Nullable link to the return record, so an item can exist without one; the same column
        /// appears on ralritor_devolucao_troca_parcela.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                // Non-key setters report a change on every assignment, even when the new value
                // equals the old one, so writing the same value still flags the property as
                // modified for the next save.
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        private Nullable<int> _codi_devolucao_venda;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// Held as a short, so values beyond 32767 cannot be stored here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> codi_combinacao_grade
        {
            get
            {
                return _codi_combinacao_grade;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<short> _codi_unidade_medida;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<decimal> _comp_peca_metro;
    
        /// <summary>
        /// Non-nullable decimal, so a missing quantity is stored as 0 rather than null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal qtde_trocada_produto
        {
            get
            {
                return _qtde_trocada_produto;
            }
            set
            {
                ReportPropertyChanging("qtde_trocada_produto");
                _qtde_trocada_produto = StructuralObject.SetValidValue(value, "qtde_trocada_produto");
                ReportPropertyChanged("qtde_trocada_produto");
            }
        }
        private decimal _qtde_trocada_produto;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private decimal _valo_unitario;
    
        /// <summary>
        /// Stored as given; nothing here derives it from quantity, unit value or discounts, so the
        /// caller keeps those consistent.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal valo_total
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
        private decimal _valo_total;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal cust_unitario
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
        private decimal _cust_unitario;
    
        /// <summary>
        /// Percentage and amount fields are independent columns; neither setter updates the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal perc_encargos_sobre_venda
        {
            get
            {
                return _perc_encargos_sobre_venda;
            }
            set
            {
                ReportPropertyChanging("perc_encargos_sobre_venda");
                _perc_encargos_sobre_venda = StructuralObject.SetValidValue(value, "perc_encargos_sobre_venda");
                ReportPropertyChanged("perc_encargos_sobre_venda");
            }
        }
        private decimal _perc_encargos_sobre_venda;
    
        /// <summary>
        /// Discount as an amount, kept beside perc_desconto; the caller keeps the two in step.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private decimal _valo_desconto;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
        private decimal _perc_desconto;

        #endregion

    }

    /// <summary>
    /// Entity mapped to the ralritor_devolucao_troca_parcela table of the DalvatecModelo model;
    /// IsReference on the data contract keeps shared object references intact when the graph is
    /// serialized.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "DalvatecModelo", Name = "ralritor_devolucao_troca_parcela")]
    [DataContract(IsReference = true)]
    public class ralritor_devolucao_troca_parcela : EntityObject
    {
        /// <summary>
        /// Create a new ralritor_devolucao_troca_parcela instance.
        /// </summary>
        public static ralritor_devolucao_troca_parcela Createsupra_devolucao_troca_parcela(int codi_devolucao_troca_parcela, decimal valo_parcela)
        {
            // The factory sets only the key and the valo_parcela column; every nullable column
            // stays null until assigned.
            ralritor_devolucao_troca_parcela ralritor_devolucao_troca_parcela = new ralritor_devolucao_troca_parcela();
            ralritor_devolucao_troca_parcela.codi_devolucao_troca_parcela = codi_devolucao_troca_parcela;
            ralritor_devolucao_troca_parcela.valo_parcela = valo_parcela;
            return ralritor_devolucao_troca_parcela;
        }
        #region Primitive Properties
    
        /// <summary>
        /// Entity key: it must be unique among the instalments, and it is the only property whose
        /// setter checks for an unchanged value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int codi_devolucao_troca_parcela
        {
            get
            {
                return _codi_devolucao_troca_parcela;
            }
            set
            {
                // The key setter skips notification when the value is unchanged, so re-assigning
                // the same key does not mark the entity modified; a real change to the key of a
                // tracked entity is rejected by the Entity Framework change tracker.
                if (_codi_devolucao_troca_parcela != value)
                {
                    ReportPropertyChanging("codi_devolucao_troca_parcela");
                    _codi_devolucao_troca_parcela = StructuralObject.SetValidValue(value, "codi_devolucao_troca_parcela");
                    ReportPropertyChanged("codi_devolucao_troca_parcela");
                }
            }
        }
        private int _codi_devolucao_troca_parcela;
    
        /// <summary>
        /// Nullable link to the return record, shared in name with
        /// ralritor_devolucao_troca_item.codi_devolucao_venda.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                // Non-key setters report a change on every assignment, even when the new value
                // equals the old one, so writing the same value still flags the property as
                // modified for the next save.
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        private Nullable<int> _codi_devolucao_venda;
    
        /// <summary>
        /// Held as a short; null means the instalment has no number.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
            }
        }
        private Nullable<short> _nume_parcela;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
            }
        }
        private Nullable<short> _nume_modalidade;
    
        /// <summary>
        /// The only required value besides the key; it defaults to 0 when not set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public decimal valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
            }
        }
        private decimal _valo_parcela;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private Nullable<short> _codi_banco_caixa;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
            }
        }
        private Nullable<int> _codi_conta_corrente;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<int> _codi_conta_receber;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
            }
        }
        private Nullable<int> _codi_cheque_recebido;
    
        /// <summary>
        /// Held as a short, unlike the int codes around it, so client codes above 32767 do not fit.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<short> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
            }
        }
        private Nullable<short> _codi_cliente;
    
        /// <summary>
        /// Nullable, so an instalment can have no due date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
            }
        }
        private Nullable<System.DateTime> _data_vencimento;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private Nullable<int> _codi_caixa_diario;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> codi_cartao_prepago
        {
            get
            {
                return _codi_cartao_prepago;
            }
            set
            {
                ReportPropertyChanging("codi_cartao_prepago");
                _codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
            }
        }
        private Nullable<int> _codi_cartao_prepago;

        #endregion

    }
}
