/*
 * Defines three entity classes, farms_embarque_semente, farms_embarque_semente_item and
 * farms_especie, each derived from the Entity Framework EntityObject and tied to a conceptual type
 * in the DalvatecModelo namespace through its EdmEntityType attribute. A static factory on each
 * class builds a new instance by assigning only its non-nullable properties through their setters.
 * Every setter runs the same sequence: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue into a private backing field, ReportPropertyChanged, then a
 * partial Changed hook. Only the key setters skip the sequence when the new value equals the
 * stored one. The three classes share no state and hold no references to one another.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_embarque_semente")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class farms_embarque_semente : System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_embarque_semente object.
        /// </summary>
        public static farms_embarque_semente Createfarms_embarque_semente(global::System.Int32 codi_embarque_semente, global::System.Decimal valo_deducao, global::System.Decimal valo_acrescimo, global::System.Int32 qtde_saco_embarcado, global::System.Int32 qtde_bag_embarcado)
        {
            // Builds a header object by assigning its five non-nullable values: the key, the two
            // decimal amounts and the two counts. The other twenty properties stay null. Each
            // value goes through its public setter, so the change hooks and reports run here as
            // they would for any later assignment. The new instance is not attached to any object
            // context, so nothing tracks it until a caller adds it to one.
            farms_embarque_semente farms_embarque_semente = new farms_embarque_semente();
            // The key goes through the guarded setter. If codi_embarque_semente is 0, it equals
            // the field's default of 0, so the guard skips every call and the field simply stays
            // 0. Any other value, such as 42, runs the full Changing/Report/Changed sequence once.
            farms_embarque_semente.codi_embarque_semente = codi_embarque_semente;
            farms_embarque_semente.valo_deducao = valo_deducao;
            farms_embarque_semente.valo_acrescimo = valo_acrescimo;
            farms_embarque_semente.qtde_saco_embarcado = qtde_saco_embarcado;
            farms_embarque_semente.qtde_bag_embarcado = qtde_bag_embarcado;
            // The caller receives a detached instance. Until it is added to a context,
            // ReportPropertyChanging and ReportPropertyChanged find no state entry to update, so
            // only the property change events and the partial hooks observe assignments.
            return farms_embarque_semente;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true marks this property as the entity key of the header type. Entity
        /// Framework uses this key to identify the object in the state manager. The DataMember
        /// attribute includes it in data-contract serialization, and because the class uses
        /// IsReference=true, a shared or cyclic object is written once and referred to by reference
        /// afterwards.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_embarque_semente
        {
            get
            {
                return _codi_embarque_semente;
            }
            set
            {
                // This equality guard appears only on key setters. Assigning the value already
                // stored raises no events and fires no hooks. Without the guard, re-assigning the
                // same key to a tracked object would still pass through ReportPropertyChanging,
                // which Entity Framework rejects for key members of entities that are not Added or
                // Detached.
                if (_codi_embarque_semente != value)
                {
                    OncodigosEmbarquesSementeChanging(value);
                    // For an attached entity in the Unchanged or Modified state, Entity Framework
                    // throws InvalidOperationException when a key member is reported as changing,
                    // so a stored key can only really change while the object is detached or newly
                    // added. The name string must match the property name exactly; the state
                    // manager looks the member up by this text.
                    ReportPropertyChanging("codi_embarque_semente");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged. The
                    // call keeps the same shape as the string setters, where validation does
                    // apply.
                    _codi_embarque_semente = StructuralObject.SetValidValue(value, "codi_embarque_semente");
                    // ReportPropertyChanged must follow a ReportPropertyChanging call for the same
                    // member. Entity Framework throws InvalidOperationException if the Changed
                    // report arrives without its matching Changing report, so these two calls must
                    // stay paired and in this order.
                    ReportPropertyChanged("codi_embarque_semente");
                    OncodigosEmbarquesSementeChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key value. It starts at 0 until the factory or a caller assigns it.
        /// </summary>
        private global::System.Int32 _codi_embarque_semente;
        /// <summary>
        /// These partial declarations let another part of this partial class run code before and
        /// after the key changes. If no part supplies a body, each call to them does nothing. The
        /// hook names do not follow the property name, so an implementation must use the exact
        /// names declared here.
        /// </summary>
        partial void OncodigosEmbarquesSementeChanging(global::System.Int32 value);
        partial void OncodigosEmbarquesSementeChanged();
    
        /// <summary>
        /// IsNullable=true lets the model store no value here. Unlike the key, this setter has no
        /// equality guard, so assigning the current value still fires both hooks and both change
        /// reports. For an attached entity in the Unchanged state, that is enough to move it to
        /// Modified.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_pedido_venda
        {
            get
            {
                return _codi_pedido_venda;
            }
            set
            {
                // The Changing hook runs before any tracking call. If a hook body throws, the
                // field, the tracked state and the change events are all left untouched, so a hook
                // can serve as a validation point that vetoes an assignment.
                OncodigoPedidoDeVendaChanging(value);
                ReportPropertyChanging("codi_pedido_venda");
                // For Nullable<Int32>, SetValidValue passes both null and any integer through as
                // given. Null is a legal value and clears the stored number.
                _codi_pedido_venda = StructuralObject.SetValidValue(value, "codi_pedido_venda");
                ReportPropertyChanged("codi_pedido_venda");
                OncodigoPedidoDeVendaChanged();
            }
        }
        /// <summary>
        /// Defaults to null, so the factory leaves this value empty.
        /// </summary>
        private Nullable<global::System.Int32> _codi_pedido_venda;
        partial void OncodigoPedidoDeVendaChanging(Nullable<global::System.Int32> value);
        partial void OncodigoPedidoDeVendaChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_embarque_semente
        {
            get
            {
                return _nume_embarque_semente;
            }
            set
            {
                OnnumeroEmbarqueSementeChanging(value);
                ReportPropertyChanging("nume_embarque_semente");
                // The true argument tells SetValidValue that null is allowed. If it were false, a
                // null string would throw a ConstraintException. This call checks no length or
                // format, so any string, including an empty one, is stored as passed.
                _nume_embarque_semente = StructuralObject.SetValidValue(value, true, "nume_embarque_semente");
                ReportPropertyChanged("nume_embarque_semente");
                OnnumeroEmbarqueSementeChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory does not set it.
        /// </summary>
        private global::System.String _nume_embarque_semente;
        partial void OnnumeroEmbarqueSementeChanging(global::System.String value);
        partial void OnnumeroEmbarqueSementeChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                // nume_nota_fiscal and codi_nfe are independent nullable integers. No code in this
                // class copies one into the other or checks that they agree, so callers must keep
                // them consistent themselves.
                OnnumeroNotaFiscalChanging(value);
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
                OnnumeroNotaFiscalChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nota_fiscal;
        partial void OnnumeroNotaFiscalChanging(Nullable<global::System.Int32> value);
        partial void OnnumeroNotaFiscalChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                OncodigoNFeChanging(value);
                ReportPropertyChanging("codi_nfe");
                // Accepts null or any Int32 without a range check.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
                OncodigoNFeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
        partial void OncodigoNFeChanging(Nullable<global::System.Int32> value);
        partial void OncodigoNFeChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                // codi_cfop is a nullable Int16, so it holds values from -32768 to 32767. A caller
                // converting a wider integer must stay inside that range before assigning here.
                OncodigoCFOPChanging(value);
                ReportPropertyChanging("codi_cfop");
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                OncodigoCFOPChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cfop;
        partial void OncodigoCFOPChanging(Nullable<global::System.Int16> value);
        partial void OncodigoCFOPChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cfop
        {
            get
            {
                return _desc_cfop;
            }
            set
            {
                OndescricaoCFOPChanging(value);
                ReportPropertyChanging("desc_cfop");
                // desc_cfop is stored separately from codi_cfop. Changing the code does not update
                // this text, and changing the text does not update the code.
                _desc_cfop = StructuralObject.SetValidValue(value, true, "desc_cfop");
                ReportPropertyChanged("desc_cfop");
                OndescricaoCFOPChanged();
            }
        }
        private global::System.String _desc_cfop;
        partial void OndescricaoCFOPChanging(global::System.String value);
        partial void OndescricaoCFOPChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_embarque_semente
        {
            get
            {
                return _data_embarque_semente;
            }
            set
            {
                // The DateTime? value is stored exactly as given. Its Kind and time portion are
                // not normalised here, so two assignments of the same calendar day with different
                // times compare as different values.
                OndataEmbarqueSementeChanging(value);
                ReportPropertyChanging("data_embarque_semente");
                _data_embarque_semente = StructuralObject.SetValidValue(value, "data_embarque_semente");
                ReportPropertyChanged("data_embarque_semente");
                OndataEmbarqueSementeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_embarque_semente;
        partial void OndataEmbarqueSementeChanging(Nullable<global::System.DateTime> value);
        partial void OndataEmbarqueSementeChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_nota_fiscal
        {
            get
            {
                return _data_nota_fiscal;
            }
            set
            {
                // Same pattern as data_embarque_semente. The two dates are not ordered or compared
                // against each other by this class.
                OndataNotaFiscalChanging(value);
                ReportPropertyChanging("data_nota_fiscal");
                _data_nota_fiscal = StructuralObject.SetValidValue(value, "data_nota_fiscal");
                ReportPropertyChanged("data_nota_fiscal");
                OndataNotaFiscalChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_nota_fiscal;
        partial void OndataNotaFiscalChanging(Nullable<global::System.DateTime> value);
        partial void OndataNotaFiscalChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_destinatario
        {
            get
            {
                return _codi_destinatario;
            }
            set
            {
                // Nullable Int16 with the same -32768 to 32767 range as codi_cfop. No navigation
                // property in this class resolves it to another object.
                OncodigoDestinatarioChanging(value);
                ReportPropertyChanging("codi_destinatario");
                _codi_destinatario = StructuralObject.SetValidValue(value, "codi_destinatario");
                ReportPropertyChanged("codi_destinatario");
                OncodigoDestinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_destinatario;
        partial void OncodigoDestinatarioChanging(Nullable<global::System.Int16> value);
        partial void OncodigoDestinatarioChanged();
    
        /// <summary>
        /// IsNullable=false together with the non-nullable decimal type means this value always
        /// holds a number. It starts at 0 unless the factory is given another amount.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_deducao
        {
            get
            {
                return _valo_deducao;
            }
            set
            {
                OnvaloDeducaoChanging(value);
                ReportPropertyChanging("valo_deducao");
                // For a decimal, SetValidValue returns the value unchanged. Negative amounts and
                // any scale the caller supplies are stored as given.
                _valo_deducao = StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
                OnvaloDeducaoChanged();
            }
        }
        private global::System.Decimal _valo_deducao;
        partial void OnvaloDeducaoChanging(global::System.Decimal value);
        partial void OnvaloDeducaoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_acrescimo
        {
            get
            {
                return _valo_acrescimo;
            }
            set
            {
                // valo_acrescimo follows the same rules as valo_deducao. Neither value feeds into
                // any other property in this class.
                OnvaloAcrescimoChanging(value);
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
                OnvaloAcrescimoChanged();
            }
        }
        private global::System.Decimal _valo_acrescimo;
        partial void OnvaloAcrescimoChanging(global::System.Decimal value);
        partial void OnvaloAcrescimoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_embarque
        {
            get
            {
                return _valo_total_embarque;
            }
            set
            {
                // valo_total_embarque is nullable and is not computed from valo_deducao,
                // valo_acrescimo or any item values. Setting the other amounts does not refresh
                // it; for example, raising valo_acrescimo from 0 to 10 leaves this value as it
                // was.
                OnvaloTotalEmbarqueChanging(value);
                ReportPropertyChanging("valo_total_embarque");
                _valo_total_embarque = StructuralObject.SetValidValue(value, "valo_total_embarque");
                ReportPropertyChanged("valo_total_embarque");
                OnvaloTotalEmbarqueChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_embarque;
        partial void OnvaloTotalEmbarqueChanging(Nullable<global::System.Decimal> value);
        partial void OnvaloTotalEmbarqueChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_bruto_embarcado
        {
            get
            {
                return _peso_bruto_embarcado;
            }
            set
            {
                // Nullable decimal stored as given; it has no link to the count properties below.
                OnpesoBrutoEmbarcadoChanging(value);
                ReportPropertyChanging("peso_bruto_embarcado");
                _peso_bruto_embarcado = StructuralObject.SetValidValue(value, "peso_bruto_embarcado");
                ReportPropertyChanged("peso_bruto_embarcado");
                OnpesoBrutoEmbarcadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_bruto_embarcado;
        partial void OnpesoBrutoEmbarcadoChanging(Nullable<global::System.Decimal> value);
        partial void OnpesoBrutoEmbarcadoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 qtde_saco_embarcado
        {
            get
            {
                return _qtde_saco_embarcado;
            }
            set
            {
                // A non-nullable Int32 that the factory always sets. Zero and negative counts pass
                // SetValidValue unchanged. The count is not derived from the items class, which
                // declares properties with the same name.
                OnquantidadeSacoEmbarcadoChanging(value);
                ReportPropertyChanging("qtde_saco_embarcado");
                _qtde_saco_embarcado = StructuralObject.SetValidValue(value, "qtde_saco_embarcado");
                ReportPropertyChanged("qtde_saco_embarcado");
                OnquantidadeSacoEmbarcadoChanged();
            }
        }
        private global::System.Int32 _qtde_saco_embarcado;
        partial void OnquantidadeSacoEmbarcadoChanging(global::System.Int32 value);
        partial void OnquantidadeSacoEmbarcadoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 qtde_bag_embarcado
        {
            get
            {
                return _qtde_bag_embarcado;
            }
            set
            {
                // Counted independently of qtde_saco_embarcado; neither count bounds or updates
                // the other.
                OnquantidadeBagEmbarcadoChanging(value);
                ReportPropertyChanging("qtde_bag_embarcado");
                _qtde_bag_embarcado = StructuralObject.SetValidValue(value, "qtde_bag_embarcado");
                ReportPropertyChanged("qtde_bag_embarcado");
                OnquantidadeBagEmbarcadoChanged();
            }
        }
        private global::System.Int32 _qtde_bag_embarcado;
        partial void OnquantidadeBagEmbarcadoChanging(global::System.Int32 value);
        partial void OnquantidadeBagEmbarcadoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_embarque_semente
        {
            get
            {
                return _obse_embarque_semente;
            }
            set
            {
                // Free text stored as passed. Null is allowed because SetValidValue receives true.
                OnobservacaoEmbarqueSementeChanging(value);
                ReportPropertyChanging("obse_embarque_semente");
                _obse_embarque_semente = StructuralObject.SetValidValue(value, true, "obse_embarque_semente");
                ReportPropertyChanged("obse_embarque_semente");
                OnobservacaoEmbarqueSementeChanged();
            }
        }
        private global::System.String _obse_embarque_semente;
        partial void OnobservacaoEmbarqueSementeChanging(global::System.String value);
        partial void OnobservacaoEmbarqueSementeChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                // codi_transportador is a nullable Int16. The transporter's name, document number
                // and vehicle details below are stored separately as plain strings, so changing
                // the code does not refresh them.
                OncodigoTransportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                OncodigoTransportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void OncodigoTransportadorChanging(Nullable<global::System.Int16> value);
        partial void OncodigoTransportadorChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_transportador
        {
            get
            {
                return _nome_transportador;
            }
            set
            {
                // Nullable string with no length or format check at this level.
                OnnomeTransportadorChanging(value);
                ReportPropertyChanging("nome_transportador");
                _nome_transportador = StructuralObject.SetValidValue(value, true, "nome_transportador");
                ReportPropertyChanged("nome_transportador");
                OnnomeTransportadorChanged();
            }
        }
        private global::System.String _nome_transportador;
        partial void OnnomeTransportadorChanging(global::System.String value);
        partial void OnnomeTransportadorChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf_transportador
        {
            get
            {
                return _nume_cpf_transportador;
            }
            set
            {
                // Stored as passed. No digit count or check-digit validation happens in this
                // setter, so formatted and unformatted text are both accepted.
                OncpfTransportadorChanging(value);
                ReportPropertyChanging("nume_cpf_transportador");
                _nume_cpf_transportador = StructuralObject.SetValidValue(value, true, "nume_cpf_transportador");
                ReportPropertyChanged("nume_cpf_transportador");
                OncpfTransportadorChanged();
            }
        }
        private global::System.String _nume_cpf_transportador;
        partial void OncpfTransportadorChanging(global::System.String value);
        partial void OncpfTransportadorChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_veiculo_transportador
        {
            get
            {
                return _plac_veiculo_transportador;
            }
            set
            {
                // Stored as passed. Case and spacing are not normalised.
                OnplacaVeiculoTransportadorChanging(value);
                ReportPropertyChanging("plac_veiculo_transportador");
                _plac_veiculo_transportador = StructuralObject.SetValidValue(value, true, "plac_veiculo_transportador");
                ReportPropertyChanged("plac_veiculo_transportador");
                OnplacaVeiculoTransportadorChanged();
            }
        }
        private global::System.String _plac_veiculo_transportador;
        partial void OnplacaVeiculoTransportadorChanging(global::System.String value);
        partial void OnplacaVeiculoTransportadorChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String esta_uf_placa_veiculo
        {
            get
            {
                return _esta_uf_placa_veiculo;
            }
            set
            {
                // Any string length is accepted here, since the only check SetValidValue makes is
                // the null rule given by the true argument.
                OnestadoUFPlacaVeiculoChanging(value);
                ReportPropertyChanging("esta_uf_placa_veiculo");
                _esta_uf_placa_veiculo = StructuralObject.SetValidValue(value, true, "esta_uf_placa_veiculo");
                ReportPropertyChanged("esta_uf_placa_veiculo");
                OnestadoUFPlacaVeiculoChanged();
            }
        }
        private global::System.String _esta_uf_placa_veiculo;
        partial void OnestadoUFPlacaVeiculoChanging(global::System.String value);
        partial void OnestadoUFPlacaVeiculoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mode_veiculo_transportador
        {
            get
            {
                return _mode_veiculo_transportador;
            }
            set
            {
                // Same nullable-string rule as the other vehicle fields.
                OnmodeloVeiculoTransportadorChanging(value);
                ReportPropertyChanging("mode_veiculo_transportador");
                _mode_veiculo_transportador = StructuralObject.SetValidValue(value, true, "mode_veiculo_transportador");
                ReportPropertyChanged("mode_veiculo_transportador");
                OnmodeloVeiculoTransportadorChanged();
            }
        }
        private global::System.String _mode_veiculo_transportador;
        partial void OnmodeloVeiculoTransportadorChanging(global::System.String value);
        partial void OnmodeloVeiculoTransportadorChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String stat_embarque_semente
        {
            get
            {
                return _stat_embarque_semente;
            }
            set
            {
                // The status is free text. No set of allowed values is enforced in this class, so
                // callers comparing statuses must agree on the exact strings, including their
                // case.
                OnstatusEmbarqueSementeChanging(value);
                ReportPropertyChanging("stat_embarque_semente");
                _stat_embarque_semente = StructuralObject.SetValidValue(value, true, "stat_embarque_semente");
                ReportPropertyChanged("stat_embarque_semente");
                OnstatusEmbarqueSementeChanged();
            }
        }
        private global::System.String _stat_embarque_semente;
        partial void OnstatusEmbarqueSementeChanging(global::System.String value);
        partial void OnstatusEmbarqueSementeChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String stat_destino_embarque
        {
            get
            {
                return _stat_destino_embarque;
            }
            set
            {
                // A second independent status string. It has no ordering or dependency on
                // stat_embarque_semente in this class.
                OnstatusDestinoEmbarqueChanging(value);
                ReportPropertyChanging("stat_destino_embarque");
                _stat_destino_embarque = StructuralObject.SetValidValue(value, true, "stat_destino_embarque");
                ReportPropertyChanged("stat_destino_embarque");
                OnstatusDestinoEmbarqueChanged();
            }
        }
        private global::System.String _stat_destino_embarque;
        partial void OnstatusDestinoEmbarqueChanging(global::System.String value);
        partial void OnstatusDestinoEmbarqueChanged();
        #endregion
    }
    
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_embarque_semente_item")]
    public partial class farms_embarque_semente_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_embarque_semente_item object.
        /// </summary>
        public static farms_embarque_semente_item Createfarms_embarque_semente_item(global::System.Int32 codi_embarque_semente_item, global::System.Boolean stat_bag, global::System.Int32 qtde_saco_embarcado, global::System.Int32 qtde_bag_embarcado, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_royalties_por_kg, global::System.Decimal valo_royalties_por_bag, global::System.Decimal valo_royalties_total, global::System.Decimal valo_frete_por_bag, global::System.Decimal valo_frete_total, global::System.Decimal valo_trat_semente_por_bag)
        {
            // Builds an item by assigning its twelve non-nullable values through their setters.
            // The argument order is key, bag flag, sack count, bag count, unit value, total, three
            // royalty values, two freight values and the treatment value. The four nullable
            // properties stay null. Adjacent decimal parameters share one type, so swapping two of
            // them at a call site still compiles.
            farms_embarque_semente_item farms_embarque_semente_item = new farms_embarque_semente_item();
            // The key guard means a key of 0 produces no notifications, since the field already
            // holds 0. Any other value produces a single run of the hook and report sequence.
            farms_embarque_semente_item.codi_embarque_semente_item = codi_embarque_semente_item;
            farms_embarque_semente_item.stat_bag = stat_bag;
            farms_embarque_semente_item.qtde_saco_embarcado = qtde_saco_embarcado;
            farms_embarque_semente_item.qtde_bag_embarcado = qtde_bag_embarcado;
            farms_embarque_semente_item.valo_unitario = valo_unitario;
            farms_embarque_semente_item.valo_total = valo_total;
            farms_embarque_semente_item.valo_royalties_por_kg = valo_royalties_por_kg;
            farms_embarque_semente_item.valo_royalties_por_bag = valo_royalties_por_bag;
            farms_embarque_semente_item.valo_royalties_total = valo_royalties_total;
            farms_embarque_semente_item.valo_frete_por_bag = valo_frete_por_bag;
            farms_embarque_semente_item.valo_frete_total = valo_frete_total;
            farms_embarque_semente_item.valo_trat_semente_por_bag = valo_trat_semente_por_bag;
            return farms_embarque_semente_item;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true marks codi_embarque_semente_item as this type's key. The same
        /// rule applies as on the header: it can only really change while the entity is detached or
        /// newly added.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_embarque_semente_item
        {
            get
            {
                return _codi_embarque_semente_item;
            }
            set
            {
                // Skips all notification when the value is unchanged. This keeps identical
                // re-assignments of the key harmless for tracked items.
                if (_codi_embarque_semente_item != value)
                {
                    OncodigosEmbarqueSementeItemChanging(value);
                    ReportPropertyChanging("codi_embarque_semente_item");
                    _codi_embarque_semente_item = StructuralObject.SetValidValue(value, "codi_embarque_semente_item");
                    ReportPropertyChanged("codi_embarque_semente_item");
                    OncodigosEmbarqueSementeItemChanged();
                }
            }
        }
        private global::System.Int32 _codi_embarque_semente_item;
        partial void OncodigosEmbarqueSementeItemChanging(global::System.Int32 value);
        partial void OncodigosEmbarqueSementeItemChanged();
    
        /// <summary>
        /// Holds a nullable Int32 of the same type as the header's key. This class declares no
        /// navigation property, so any link to a header object is by value only, and null leaves
        /// the item unlinked.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_embarque_semente
        {
            get
            {
                return _codi_embarque_semente;
            }
            set
            {
                // Although the property name matches the header's key name, the hook names differ
                // from the header's. The two classes' hooks are unrelated.
                OncodigosEmbarqueSementeChanging(value);
                ReportPropertyChanging("codi_embarque_semente");
                _codi_embarque_semente = StructuralObject.SetValidValue(value, "codi_embarque_semente");
                ReportPropertyChanged("codi_embarque_semente");
                OncodigosEmbarqueSementeChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_embarque_semente;
        partial void OncodigosEmbarqueSementeChanging(Nullable<global::System.Int32> value);
        partial void OncodigosEmbarqueSementeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_embarque_semente_lista_pedido
        {
            get
            {
                return _codi_embarque_semente_lista_pedido;
            }
            set
            {
                // Another nullable integer reference with no navigation property. It can be null
                // while codi_embarque_semente is set, or the other way round, since nothing here
                // ties the two together.
                OncodigosEmbarqueSementeListaPedidoChanging(value);
                ReportPropertyChanging("codi_embarque_semente_lista_pedido");
                _codi_embarque_semente_lista_pedido = StructuralObject.SetValidValue(value, "codi_embarque_semente_lista_pedido");
                ReportPropertyChanged("codi_embarque_semente_lista_pedido");
                OncodigosEmbarqueSementeListaPedidoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_embarque_semente_lista_pedido;
        partial void OncodigosEmbarqueSementeListaPedidoChanging(Nullable<global::System.Int32> value);
        partial void OncodigosEmbarqueSementeListaPedidoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_lote_semente
        {
            get
            {
                return _codi_lote_semente;
            }
            set
            {
                // Nullable Int16, limited to -32768 to 32767.
                OncodigosLoteSementeChanging(value);
                ReportPropertyChanging("codi_lote_semente");
                _codi_lote_semente = StructuralObject.SetValidValue(value, "codi_lote_semente");
                ReportPropertyChanged("codi_lote_semente");
                OncodigosLoteSementeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_lote_semente;
        partial void OncodigosLoteSementeChanging(Nullable<global::System.Int16> value);
        partial void OncodigosLoteSementeChanged();
    
        /// <summary>
        /// A non-nullable Boolean that defaults to false. Nothing in this class ties it to
        /// qtde_bag_embarcado, so a true flag with a bag count of 0, or the opposite, is stored
        /// without complaint.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_bag
        {
            get
            {
                return _stat_bag;
            }
            set
            {
                OnstatusBagChanging(value);
                ReportPropertyChanging("stat_bag");
                _stat_bag = StructuralObject.SetValidValue(value, "stat_bag");
                ReportPropertyChanged("stat_bag");
                OnstatusBagChanged();
            }
        }
        private global::System.Boolean _stat_bag;
        partial void OnstatusBagChanging(global::System.Boolean value);
        partial void OnstatusBagChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 qtde_saco_embarcado
        {
            get
            {
                return _qtde_saco_embarcado;
            }
            set
            {
                // Item-level sack count. It is stored independently of the header's property of
                // the same name; summing items into the header is not done by either class.
                OnquantidadeSacoEmbarcadoChanging(value);
                ReportPropertyChanging("qtde_saco_embarcado");
                _qtde_saco_embarcado = StructuralObject.SetValidValue(value, "qtde_saco_embarcado");
                ReportPropertyChanged("qtde_saco_embarcado");
                OnquantidadeSacoEmbarcadoChanged();
            }
        }
        private global::System.Int32 _qtde_saco_embarcado;
        partial void OnquantidadeSacoEmbarcadoChanging(global::System.Int32 value);
        partial void OnquantidadeSacoEmbarcadoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 qtde_bag_embarcado
        {
            get
            {
                return _qtde_bag_embarcado;
            }
            set
            {
                // Item-level bag count, stored as given, with negatives accepted.
                OnquantidadeBagEmbarcadoChanging(value);
                ReportPropertyChanging("qtde_bag_embarcado");
                _qtde_bag_embarcado = StructuralObject.SetValidValue(value, "qtde_bag_embarcado");
                ReportPropertyChanged("qtde_bag_embarcado");
                OnquantidadeBagEmbarcadoChanged();
            }
        }
        private global::System.Int32 _qtde_bag_embarcado;
        partial void OnquantidadeBagEmbarcadoChanging(global::System.Int32 value);
        partial void OnquantidadeBagEmbarcadoChanged();
    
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
                // Setting valo_unitario does not recompute valo_total. A caller who changes the
                // unit value must also assign the total itself, or the two will disagree.
                OnvaloUnitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                OnvaloUnitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void OnvaloUnitarioChanging(global::System.Decimal value);
        partial void OnvaloUnitarioChanged();
    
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
                // Stored as passed. It is not derived from valo_unitario and the counts; for
                // example, a unit value of 5 and a bag count of 3 leave this at whatever was last
                // assigned.
                OnvaloTotalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                OnvaloTotalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void OnvaloTotalChanging(global::System.Decimal value);
        partial void OnvaloTotalChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_royalties_por_kg
        {
            get
            {
                return _valo_royalties_por_kg;
            }
            set
            {
                // The per-kg, per-bag and total royalty values are three independent decimals.
                // Changing either rate does not update valo_royalties_total.
                OnvaloRoyaltiesPorKGChanging(value);
                ReportPropertyChanging("valo_royalties_por_kg");
                _valo_royalties_por_kg = StructuralObject.SetValidValue(value, "valo_royalties_por_kg");
                ReportPropertyChanged("valo_royalties_por_kg");
                OnvaloRoyaltiesPorKGChanged();
            }
        }
        private global::System.Decimal _valo_royalties_por_kg;
        partial void OnvaloRoyaltiesPorKGChanging(global::System.Decimal value);
        partial void OnvaloRoyaltiesPorKGChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_royalties_por_bag
        {
            get
            {
                return _valo_royalties_por_bag;
            }
            set
            {
                // Same rule: the per-bag rate is stored as given and affects no other property.
                OnvaloRoyaltiesPorBagChanging(value);
                ReportPropertyChanging("valo_royalties_por_bag");
                _valo_royalties_por_bag = StructuralObject.SetValidValue(value, "valo_royalties_por_bag");
                ReportPropertyChanged("valo_royalties_por_bag");
                OnvaloRoyaltiesPorBagChanged();
            }
        }
        private global::System.Decimal _valo_royalties_por_bag;
        partial void OnvaloRoyaltiesPorBagChanging(global::System.Decimal value);
        partial void OnvaloRoyaltiesPorBagChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_royalties_total
        {
            get
            {
                return _valo_royalties_total;
            }
            set
            {
                // Holds whatever total the caller computed; no code here multiplies rates by
                // quantities.
                OnvaloRoyaltiesTotalChanging(value);
                ReportPropertyChanging("valo_royalties_total");
                _valo_royalties_total = StructuralObject.SetValidValue(value, "valo_royalties_total");
                ReportPropertyChanged("valo_royalties_total");
                OnvaloRoyaltiesTotalChanged();
            }
        }
        private global::System.Decimal _valo_royalties_total;
        partial void OnvaloRoyaltiesTotalChanging(global::System.Decimal value);
        partial void OnvaloRoyaltiesTotalChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_frete_por_bag
        {
            get
            {
                return _valo_frete_por_bag;
            }
            set
            {
                // Freight per bag and freight total are independent. Assigning one leaves the
                // other unchanged.
                OnvaloFretePorBagChanging(value);
                ReportPropertyChanging("valo_frete_por_bag");
                _valo_frete_por_bag = StructuralObject.SetValidValue(value, "valo_frete_por_bag");
                ReportPropertyChanged("valo_frete_por_bag");
                OnvaloFretePorBagChanged();
            }
        }
        private global::System.Decimal _valo_frete_por_bag;
        partial void OnvaloFretePorBagChanging(global::System.Decimal value);
        partial void OnvaloFretePorBagChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_frete_total
        {
            get
            {
                return _valo_frete_total;
            }
            set
            {
                // Stored as given, like the other totals in this item.
                OnvaloFreteTotalChanging(value);
                ReportPropertyChanging("valo_frete_total");
                _valo_frete_total = StructuralObject.SetValidValue(value, "valo_frete_total");
                ReportPropertyChanged("valo_frete_total");
                OnvaloFreteTotalChanged();
            }
        }
        private global::System.Decimal _valo_frete_total;
        partial void OnvaloFreteTotalChanging(global::System.Decimal value);
        partial void OnvaloFreteTotalChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_combinacao_tributaria
        {
            get
            {
                return _codi_st_combinacao_tributaria;
            }
            set
            {
                // Nullable Int16 reference with no navigation property. Null means no value is
                // assigned.
                OncodigoSTCombinacaoTributariaChanging(value);
                ReportPropertyChanging("codi_st_combinacao_tributaria");
                _codi_st_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_st_combinacao_tributaria");
                ReportPropertyChanged("codi_st_combinacao_tributaria");
                OncodigoSTCombinacaoTributariaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_st_combinacao_tributaria;
        partial void OncodigoSTCombinacaoTributariaChanging(Nullable<global::System.Int16> value);
        partial void OncodigoSTCombinacaoTributariaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_trat_semente_por_bag
        {
            get
            {
                return _valo_trat_semente_por_bag;
            }
            set
            {
                // A non-nullable decimal that the factory always sets, defaulting to 0. It is not
                // added into valo_total or any other amount by this class.
                OnvaloTratSementePorBagChanging(value);
                ReportPropertyChanging("valo_trat_semente_por_bag");
                _valo_trat_semente_por_bag = StructuralObject.SetValidValue(value, "valo_trat_semente_por_bag");
                ReportPropertyChanged("valo_trat_semente_por_bag");
                OnvaloTratSementePorBagChanged();
            }
        }
        private global::System.Decimal _valo_trat_semente_por_bag;
        partial void OnvaloTratSementePorBagChanging(global::System.Decimal value);
        partial void OnvaloTratSementePorBagChanged();
        #endregion
    }
    
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_especie")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class farms_especie : System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_especie object.
        /// </summary>
        public static farms_especie Createfarms_especie(global::System.Int16 codi_especie)
        {
            // Builds a species record with only its key set. The name, scientific name and both
            // weight values stay null until assigned.
            farms_especie farms_especie = new farms_especie();
            farms_especie.codi_especie = codi_especie;
            return farms_especie;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// An Int16 key, so species codes are limited to -32768 to 32767. A key of 0 passed to the
        /// factory triggers no notification, because it equals the field default.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                // Equal values return early, so no hooks run and no change is reported. Different
                // values on an attached, unchanged entity are rejected by Entity Framework because
                // this is a key member.
                if (_codi_especie != value)
                {
                    OncodigoDaEspecieChanging(value);
                    ReportPropertyChanging("codi_especie");
                    _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                    ReportPropertyChanged("codi_especie");
                    OncodigoDaEspecieChanged();
                }
            }
        }
        private global::System.Int16 _codi_especie;
        partial void OncodigoDaEspecieChanging(global::System.Int16 value);
        partial void OncodigoDaEspecieChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_especie
        {
            get
            {
                return _nome_especie;
            }
            set
            {
                OnnomeDaEspecieChanging(value);
                ReportPropertyChanging("nome_especie");
                // Null is allowed, and no uniqueness check is made here, so two species can carry
                // the same name.
                _nome_especie = StructuralObject.SetValidValue(value, true, "nome_especie");
                ReportPropertyChanged("nome_especie");
                OnnomeDaEspecieChanged();
            }
        }
        private global::System.String _nome_especie;
        partial void OnnomeDaEspecieChanging(global::System.String value);
        partial void OnnomeDaEspecieChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_cientifico
        {
            get
            {
                return _nome_cientifico;
            }
            set
            {
                OnnomeCientificoChanging(value);
                ReportPropertyChanging("nome_cientifico");
                // Stored as passed, independent of nome_especie.
                _nome_cientifico = StructuralObject.SetValidValue(value, true, "nome_cientifico");
                ReportPropertyChanged("nome_cientifico");
                OnnomeCientificoChanged();
            }
        }
        private global::System.String _nome_cientifico;
        partial void OnnomeCientificoChanging(global::System.String value);
        partial void OnnomeCientificoChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_padrao_sc_grao_comercial
        {
            get
            {
                return _peso_padrao_sc_grao_comercial;
            }
            set
            {
                // Nullable decimal. Null means no default weight is recorded, and callers reading
                // it must handle that case before doing arithmetic.
                OnpesoPadraoSCGraoComercialChanging(value);
                ReportPropertyChanging("peso_padrao_sc_grao_comercial");
                _peso_padrao_sc_grao_comercial = StructuralObject.SetValidValue(value, "peso_padrao_sc_grao_comercial");
                ReportPropertyChanged("peso_padrao_sc_grao_comercial");
                OnpesoPadraoSCGraoComercialChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_padrao_sc_grao_comercial;
        partial void OnpesoPadraoSCGraoComercialChanging(Nullable<global::System.Decimal> value);
        partial void OnpesoPadraoSCGraoComercialChanged();
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_padrao_sc_semente
        {
            get
            {
                return _peso_padrao_sc_semente;
            }
            set
            {
                // Independent of peso_padrao_sc_grao_comercial. Neither weight is derived from the
                // other, and both accept zero or negative values unchanged.
                OnpesoPadraoSCSementeChanging(value);
                ReportPropertyChanging("peso_padrao_sc_semente");
                _peso_padrao_sc_semente = StructuralObject.SetValidValue(value, "peso_padrao_sc_semente");
                ReportPropertyChanged("peso_padrao_sc_semente");
                OnpesoPadraoSCSementeChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_padrao_sc_semente;
        partial void OnpesoPadraoSCSementeChanging(Nullable<global::System.Decimal> value);
        partial void OnpesoPadraoSCSementeChanged();
      
        #endregion
    }
}
