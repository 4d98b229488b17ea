namespace Dalvatec
{
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_item_nao_cad")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_item_nao_cad : System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_venda_item_nao_cad object.
        /// </summary>
        /// <param name="codi_venda_item_nao_cad">Initial value of the codi_venda_item_nao_cad property.</param>
        /// <param name="stat_nota_fiscal">Initial value of the stat_nota_fiscal property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        public static ralritor_venda_item_nao_cad Createsupra_venda_item_nao_cad(global::System.Int32 codi_venda_item_nao_cad, global::System.Boolean stat_nota_fiscal, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario)
        {
            // Only the properties that cannot be null are set here; every nullable property starts
            // as null and desc_produto_servico starts as null.
            ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad = new ralritor_venda_item_nao_cad();
            // The key is assigned before the entity is attached anywhere, which is the only time a
            // changed key is accepted.
            ralritor_venda_item_nao_cad.codi_venda_item_nao_cad = codi_venda_item_nao_cad;
            ralritor_venda_item_nao_cad.stat_nota_fiscal = stat_nota_fiscal;
            ralritor_venda_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_venda_item_nao_cad.valo_unitario = valo_unitario;
            ralritor_venda_item_nao_cad.valo_total = valo_total;
            ralritor_venda_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_venda_item_nao_cad.perc_desconto = perc_desconto;
            // No relation between quantity, unit value, total and discounts is enforced; each
            // value is stored exactly as passed, so the caller must keep them consistent.
            ralritor_venda_item_nao_cad.cust_unitario = cust_unitario;
            return ralritor_venda_item_nao_cad;
        }
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_item_nao_cad
        {
            get
            {
                return _codi_venda_item_nao_cad;
            }
            set
            {
                if (_codi_venda_item_nao_cad != value)
                {
                    // The partial hook runs before ReportPropertyChanging, so a hook that throws
                    // stops the change before the tracker records anything.
                    Oncodi_venda_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_venda_item_nao_cad");
                    // The equality check keeps a same-value assignment from raising change
                    // notifications, so re-setting the key on a tracked entity is harmless.
                    // Assigning a different value to the key of an entity already attached to a
                    // context makes the change tracker throw, so set the key only before
                    // attaching.
                    _codi_venda_item_nao_cad = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item_nao_cad");
                    ReportPropertyChanged("codi_venda_item_nao_cad");
                    Oncodi_venda_item_nao_cadChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_item_nao_cad;
        partial void Oncodi_venda_item_nao_cadChanging(global::System.Int32 value);
        partial void Oncodi_venda_item_nao_cadChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                // Unlike the key setter there is no equality check, so assigning the current value
                // still marks the property modified and includes it in the next update.
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                // Null is a valid value here and is stored as a database null.
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The true argument allows null; an empty string is stored as given and is not
                // turned into null.
                _desc_produto_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                Ondesc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void Ondesc_produto_servicoChanging(global::System.String value);
        partial void Ondesc_produto_servicoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_nota_fiscal
        {
            get
            {
                return _stat_nota_fiscal;
            }
            set
            {
                Onstat_nota_fiscalChanging(value);
                ReportPropertyChanging("stat_nota_fiscal");
                // A Boolean cannot be null, so a new entity built with the default constructor
                // starts with false here unless the factory or a caller sets it.
                _stat_nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_nota_fiscal");
                ReportPropertyChanged("stat_nota_fiscal");
                Onstat_nota_fiscalChanged();
            }
        }
        private global::System.Boolean _stat_nota_fiscal;
        partial void Onstat_nota_fiscalChanging(global::System.Boolean value);
        partial void Onstat_nota_fiscalChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                Oncodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Oncodi_combinacao_tributariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_tributariaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm
        {
            get
            {
                return _codi_ncm;
            }
            set
            {
                Oncodi_ncmChanging(value);
                ReportPropertyChanging("codi_ncm");
                _codi_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm");
                ReportPropertyChanged("codi_ncm");
                Oncodi_ncmChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ncm;
        partial void Oncodi_ncmChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ncmChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Decimal values are stored without rounding here; precision and scale are checked
                // only when the database saves the row.
                _qtde_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // valo_total is never derived from qtde_produto and valo_unitario in this class;
                // changing either of them leaves the total as it was.
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // valo_desconto and perc_desconto are independent columns; setting one does not
                // recalculate the other.
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Decimal value);
        partial void Onperc_descontoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The unit cost is kept apart from valo_unitario, so both can be read for the same
                // line without a catalogue lookup.
                _cust_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Decimal value);
        partial void Oncust_unitarioChanged();

        #endregion
    
    
    }
    
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_item_placa")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_item_placa : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method        
        /// <summary>
        /// Create a new ralritor_venda_item_placa object.
        /// </summary>
        /// <param name="codi_venda_item_placa">Initial value of the codi_venda_item_placa property.</param>
        /// <param name="nume_chassi">Initial value of the nume_chassi property.</param>
        /// <param name="mode_veiculo">Initial value of the mode_veiculo property.</param>
        public static ralritor_venda_item_placa Createsupra_venda_item_placa(global::System.Int32 codi_venda_item_placa, global::System.String nume_chassi, global::System.String mode_veiculo)
        {
            // The two string arguments must not be null, because their setters reject null and the
            // factory would throw a ConstraintException.
            ralritor_venda_item_placa ralritor_venda_item_placa = new ralritor_venda_item_placa();
            ralritor_venda_item_placa.codi_venda_item_placa = codi_venda_item_placa;
            // Passing null for nume_chassi throws here, before mode_veiculo is assigned.
            ralritor_venda_item_placa.nume_chassi = nume_chassi;
            ralritor_venda_item_placa.mode_veiculo = mode_veiculo;
            return ralritor_venda_item_placa;
        }
        #endregion
        #region Primitive Properties
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_item_placa
        {
            get
            {
                return _codi_venda_item_placa;
            }
            set
            {
                if (_codi_venda_item_placa != value)
                {
                    Oncodi_venda_item_placaChanging(value);
                    ReportPropertyChanging("codi_venda_item_placa");
                    // Same rule as the other keys: a different key on an attached entity makes the
                    // tracker throw.
                    _codi_venda_item_placa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item_placa");
                    ReportPropertyChanged("codi_venda_item_placa");
                    Oncodi_venda_item_placaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_item_placa;
        partial void Oncodi_venda_item_placaChanging(global::System.Int32 value);
        partial void Oncodi_venda_item_placaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                Oncodi_venda_itemChanging(value);
                ReportPropertyChanging("codi_venda_item");
                // Null leaves this plate record unlinked from any sale item.
                _codi_venda_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_item");
                ReportPropertyChanged("codi_venda_item");
                Oncodi_venda_itemChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda_item;
        partial void Oncodi_venda_itemChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_venda_itemChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_placa
        {
            get
            {
                return _nume_placa;
            }
            set
            {
                Onnume_placaChanging(value);
                ReportPropertyChanging("nume_placa");
                // The plate is optional; null is stored as a database null.
                _nume_placa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_placa");
                ReportPropertyChanged("nume_placa");
                Onnume_placaChanged();
            }
        }
        private global::System.String _nume_placa;
        partial void Onnume_placaChanging(global::System.String value);
        partial void Onnume_placaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_renavam
        {
            get
            {
                return _nume_renavam;
            }
            set
            {
                Onnume_renavamChanging(value);
                ReportPropertyChanging("nume_renavam");
                // Null is accepted; no length or format check is made on this value.
                _nume_renavam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
                Onnume_renavamChanged();
            }
        }
        private global::System.String _nume_renavam;
        partial void Onnume_renavamChanging(global::System.String value);
        partial void Onnume_renavamChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_chassi
        {
            get
            {
                return _nume_chassi;
            }
            set
            {
                Onnume_chassiChanging(value);
                ReportPropertyChanging("nume_chassi");
                // The false argument makes SetValidValue throw a ConstraintException on null, so
                // this value is required both in memory and in the database.
                _nume_chassi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "nume_chassi");
                ReportPropertyChanged("nume_chassi");
                Onnume_chassiChanged();
            }
        }
        private global::System.String _nume_chassi;
        partial void Onnume_chassiChanging(global::System.String value);
        partial void Onnume_chassiChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mode_veiculo
        {
            get
            {
                return _mode_veiculo;
            }
            set
            {
                Onmode_veiculoChanging(value);
                ReportPropertyChanging("mode_veiculo");
                // Required like nume_chassi; null throws before the value is stored and before
                // ReportPropertyChanged is raised.
                _mode_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "mode_veiculo");
                ReportPropertyChanged("mode_veiculo");
                Onmode_veiculoChanged();
            }
        }
        private global::System.String _mode_veiculo;
        partial void Onmode_veiculoChanging(global::System.String value);
        partial void Onmode_veiculoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ncor_veiculo
        {
            get
            {
                return _ncor_veiculo;
            }
            set
            {
                Onncor_veiculoChanging(value);
                ReportPropertyChanging("ncor_veiculo");
                // Optional; null is accepted.
                _ncor_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ncor_veiculo");
                ReportPropertyChanged("ncor_veiculo");
                Onncor_veiculoChanged();
            }
        }
        private global::System.String _ncor_veiculo;
        partial void Onncor_veiculoChanging(global::System.String value);
        partial void Onncor_veiculoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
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
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_solicitacao
        {
            get
            {
                return _data_solicitacao;
            }
            set
            {
                Ondata_solicitacaoChanging(value);
                ReportPropertyChanging("data_solicitacao");
                // Date and time are kept in separate columns, so a caller that needs a single
                // moment must combine data_solicitacao and hora_solicitacao itself; either may be
                // null without the other.
                _data_solicitacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_solicitacao");
                ReportPropertyChanged("data_solicitacao");
                Ondata_solicitacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_solicitacao;
        partial void Ondata_solicitacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_solicitacaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_solicitacao
        {
            get
            {
                return _hora_solicitacao;
            }
            set
            {
                Onhora_solicitacaoChanging(value);
                ReportPropertyChanging("hora_solicitacao");
                // A TimeSpan is not limited to one day by this setter, so a value of 24 hours or
                // more is stored as given.
                _hora_solicitacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_solicitacao");
                ReportPropertyChanged("hora_solicitacao");
                Onhora_solicitacaoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_solicitacao;
        partial void Onhora_solicitacaoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_solicitacaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrega
        {
            get
            {
                return _data_entrega;
            }
            set
            {
                Ondata_entregaChanging(value);
                ReportPropertyChanging("data_entrega");
                // No ordering between the delivery and request dates is enforced here.
                _data_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrega");
                ReportPropertyChanged("data_entrega");
                Ondata_entregaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrega;
        partial void Ondata_entregaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_entregaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_entrega
        {
            get
            {
                return _hora_entrega;
            }
            set
            {
                Onhora_entregaChanging(value);
                ReportPropertyChanging("hora_entrega");
                // Like hora_solicitacao, this is independent of the date column and may be null
                // while data_entrega is set.
                _hora_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_entrega");
                ReportPropertyChanged("hora_entrega");
                Onhora_entregaChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_entrega;
        partial void Onhora_entregaChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_entregaChanged();
    
        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_parcela")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_parcela : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method        
        /// <summary>
        /// Create a new ralritor_venda_parcela object.
        /// </summary>
        /// <param name="codi_venda_parcela">Initial value of the codi_venda_parcela property.</param>
        /// <param name="codi_vendedor_representante">Initial value of the codi_vendedor_representante property.</param>
        /// <param name="valo_comissao">Initial value of the valo_comissao property.</param>
        public static ralritor_venda_parcela Createsupra_venda_parcela(global::System.Int32 codi_venda_parcela, global::System.Int16 codi_vendedor_representante, global::System.Decimal valo_comissao)
        {
            // Only the key, the seller code and the commission are required; every other column of
            // the instalment starts as null.
            ralritor_venda_parcela ralritor_venda_parcela = new ralritor_venda_parcela();
            ralritor_venda_parcela.codi_venda_parcela = codi_venda_parcela;
            // codi_vendedor_representante cannot be null, so the factory always needs a value;
            // zero is accepted.
            ralritor_venda_parcela.codi_vendedor_representante = codi_vendedor_representante;
            // The commission is stored as passed and is not derived from valo_parcela.
            ralritor_venda_parcela.valo_comissao = valo_comissao;
            return ralritor_venda_parcela;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                if (_codi_venda_parcela != value)
                {
                    Oncodi_venda_parcelaChanging(value);
                    ReportPropertyChanging("codi_venda_parcela");
                    // Changing the key of an instalment already attached to a context makes the
                    // tracker throw.
                    _codi_venda_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_parcela");
                    ReportPropertyChanged("codi_venda_parcela");
                    Oncodi_venda_parcelaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_parcela;
        partial void Oncodi_venda_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_venda_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                // Null leaves the instalment without a sale; the same class may then point at a
                // return through codi_devolucao_venda.
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onnume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                // The instalment number is not checked for uniqueness or order within a sale;
                // duplicates are stored as given.
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onnume_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void Onnume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                // Null is accepted; the class does not require a payment method.
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                // Stored independently of codi_forma_pagamento; no combination of the two is
                // checked here.
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_instituicao_financeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                ReportPropertyChanged("codi_instituicao_financeira");
                Oncodi_instituicao_financeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_instituicao_financeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                // The amount may be null, and nothing here checks that instalments add up to the
                // sale total.
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                // Null means no receivable is linked; no link is created when this is set.
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                // Null is accepted; the class does not tie a cheque to a particular payment
                // method.
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                // Nothing here stops both codi_venda and codi_devolucao_venda from being set, or
                // both from being null.
                _codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
    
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
                // The due date may be null and is not compared with any other date.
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
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                // Null is accepted; no cash register entry is created by this setter.
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cartao_prepago
        {
            get
            {
                return _codi_cartao_prepago;
            }
            set
            {
                Oncodi_cartao_prepagoChanging(value);
                ReportPropertyChanging("codi_cartao_prepago");
                // Stored independently of the other payment references.
                _codi_cartao_prepago = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
                Oncodi_cartao_prepagoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cartao_prepagoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                // A non-nullable Int16; the default value is zero when the entity is built without
                // the factory.
                _codi_vendedor_representante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_comissao
        {
            get
            {
                return _valo_comissao;
            }
            set
            {
                Onvalo_comissaoChanging(value);
                ReportPropertyChanging("valo_comissao");
                // Decimal without null, so an instalment always carries a commission value, zero
                // when none.
                _valo_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_comissao");
                ReportPropertyChanged("valo_comissao");
                Onvalo_comissaoChanged();
            }
        }
        private global::System.Decimal _valo_comissao;
        partial void Onvalo_comissaoChanging(global::System.Decimal value);
        partial void Onvalo_comissaoChanged();
    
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
                // Optional, and stored as given; null and an empty string are both accepted and
                // stay distinct.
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
        public global::System.String nume_nsu_meio_eletronico
        {
            get
            {
                return _nume_nsu_meio_eletronico;
            }
            set
            {
                Onnume_nsu_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_nsu_meio_eletronico");
                // Kept beside nume_autorizacao_meio_eletronico; either may be set without the
                // other.
                _nume_nsu_meio_eletronico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                ReportPropertyChanged("nume_nsu_meio_eletronico");
                Onnume_nsu_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_nsu_meio_eletronico;
        partial void Onnume_nsu_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_nsu_meio_eletronicoChanged();

        #endregion
    
    
    }

}
