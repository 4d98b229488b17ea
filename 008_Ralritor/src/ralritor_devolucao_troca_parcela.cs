/*
 * Declares an Entity Framework object-services entity, derived from EntityObject, whose key is the
 * integer codi_devolucao_troca_parcela and whose other scalar columns are one non-nullable decimal
 * plus nullable Int16, Int32 and DateTime values. Each scalar setter runs the same sequence: a
 * partial Changing hook, ReportPropertyChanging, storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. That order lets the change tracker of an
 * attached context see the old value before the backing field is overwritten. Five navigation
 * properties reach related entities through the RelationshipManager by qualified relationship
 * name, each paired with a Reference property that exposes the EntityReference itself. The static
 * factory fills only the two non-nullable scalars, and the attributes let a DataContract
 * serializer carry scalars and references while XML and SOAP serializers skip the navigation
 * objects.
 */
namespace Ralritor
{
    
    
    #region Entities
    
    /// <summary>
    /// There are no comments for ralritor_devolucao_troca_parcela in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_devolucao_troca_parcela
    /// </KeyProperties>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_troca_parcela")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_devolucao_troca_parcela : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_devolucao_troca_parcela object.
        /// </summary>
        /// <param name="codi_devolucao_troca_parcela">Initial value of the codi_devolucao_troca_parcela property.</param>
        /// <param name="valo_parcela">Initial value of the valo_parcela property.</param>
        public static ralritor_devolucao_troca_parcela Createsupra_devolucao_troca_parcela(global::System.Int32 codi_devolucao_troca_parcela, global::System.Decimal valo_parcela)
        {
            // Builds a fresh instance with the parameterless constructor and assigns through the
            // public setters, so the same hooks and change reports run as for any later
            // assignment; no context holds the new object at this point.
            ralritor_devolucao_troca_parcela ralritor_devolucao_troca_parcela = new ralritor_devolucao_troca_parcela();
            // Only the key and valo_parcela are set, matching the two properties marked
            // IsNullable=false; every nullable property starts as null and every navigation starts
            // empty. Example: Createsupra_devolucao_troca_parcela(7, 120.50m) yields key 7,
            // valo_parcela 120.50 and codi_devolucao_venda null.
            ralritor_devolucao_troca_parcela.codi_devolucao_troca_parcela = codi_devolucao_troca_parcela;
            ralritor_devolucao_troca_parcela.valo_parcela = valo_parcela;
            return ralritor_devolucao_troca_parcela;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property codi_devolucao_troca_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_devolucao_troca_parcela
        {
            get
            {
                return _codi_devolucao_troca_parcela;
            }
            set
            {
                // Only the key setter compares before writing: assigning the value it already
                // holds, say 7 over 7, skips both hooks and both change reports, so a repeated key
                // write raises no PropertyChanging or PropertyChanged.
                if (_codi_devolucao_troca_parcela != value)
                {
                    // Partial hook called with the incoming value while the field still holds the
                    // old one, before the change tracker is told anything.
                    OncodidevolucaotrocaparcelaChanging(value);
                    // Called before the assignment so the tracker and PropertyChanging handlers
                    // can still see the current value; moving it after the next line would let
                    // them observe only the new value.
                    ReportPropertyChanging("codi_devolucao_troca_parcela");
                    // The value passes through SetValidValue together with the property name, the
                    // framework's validation step, before it lands in the backing field.
                    _codi_devolucao_troca_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_troca_parcela");
                    // Reported only after the field holds the new value, so PropertyChanged
                    // handlers that read the property get the updated key.
                    ReportPropertyChanged("codi_devolucao_troca_parcela");
                    // The Changed hook runs last, after both reports, so an implementation sees
                    // the value already stored and announced.
                    OncodidevolucaotrocaparcelaChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 on a new object until the factory or the setter
        /// assigns a key.
        /// </summary>
        private global::System.Int32 _codi_devolucao_troca_parcela;
        /// <summary>
        /// Partial method declarations; with no implementing declaration, the language removes each
        /// call together with its argument evaluation, so these hooks cost nothing unless
        /// implemented.
        /// </summary>
        partial void OncodidevolucaotrocaparcelaChanging(global::System.Int32 value);
        partial void OncodidevolucaotrocaparcelaChanged();
        
        /// <summary>
        /// There are no comments for Property codi_devolucao_venda in the schema.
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
                // Unlike the key setter there is no equality test, so assigning the current value
                // again, null over null included, still runs both hooks and both change reports.
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                // This scalar holds the same foreign key as the ralritor_devolucao_venda
                // navigation. When both are set on one entity, they need to name the same row.
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        /// <summary>
        /// Null means the scalar names no row; otherwise it holds any Int32 the caller assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
        
        /// <summary>
        /// There are no comments for Property nume_parcela in the schema.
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
                // nume_parcela is an Int16, so its values run from -32768 to 32767; a caller
                // holding an int must cast, and an unchecked cast of 40000 wraps to -25536 before
                // it ever reaches this setter.
                Onume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onume_parcelaChanged();
            }
        }
        /// <summary>
        /// Stays null until assigned, since the factory never sets it.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void Onume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onume_parcelaChanged();
        
        /// <summary>
        /// There are no comments for Property nume_modalidade in the schema.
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
                // Same unguarded sequence as the other nullable setters; the Int16 type bounds
                // nume_modalidade just as it does nume_parcela.
                Onume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void Onume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onume_modalidadeChanged();
        
        /// <summary>
        /// There are no comments for Property valo_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                // The hooks here are named Onumvalo_parcelaChanging and Onumvalo_parcelaChanged,
                // which do not follow the property name the way the other hooks do; an
                // implementing partial method must use exactly these names and signatures,
                // otherwise it has no defining declaration and does not compile.
                Onumvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                // valo_parcela is a non-nullable decimal, so null cannot be assigned; this setter
                // applies no range check of its own, so 0 or a negative amount is stored as given.
                _valo_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onumvalo_parcelaChanged();
            }
        }
        /// <summary>
        /// Defaults to 0m on a new object; the factory sets it together with the key.
        /// </summary>
        private global::System.Decimal _valo_parcela;
        partial void Onumvalo_parcelaChanging(global::System.Decimal value);
        partial void Onumvalo_parcelaChanged();
        
        /// <summary>
        /// There are no comments for Property codi_conta_corrente in the schema.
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
                // Any Int32 or null is accepted here; nothing in this setter checks that the
                // number names an existing row.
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
        /// There are no comments for Property codi_conta_receber in the schema.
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
                // Each write, even of the same value, raises PropertyChanging and PropertyChanged
                // carrying the string "codi_conta_receber", which is what an event handler must
                // compare against.
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
        
        /// <summary>
        /// There are no comments for Property codi_cheque_recebido in the schema.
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
                // The literal passed to both report calls must stay equal to the property name,
                // because the string is what identifies the changed member; renaming the property
                // without updating these literals leaves the reports naming a member that no
                // longer exists.
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
        
        /// <summary>
        /// There are no comments for Property codi_cliente in the schema.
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
                // codi_cliente is Int16 while most other codes here are Int32, so a value above
                // 32767 cannot be held by this property.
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
        /// There are no comments for Property data_vencimento in the schema.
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
                // The DateTime is stored with whatever time of day and Kind the caller supplies;
                // this setter neither truncates it to a date nor converts time zones.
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
        /// There are no comments for Property codi_caixa_diario in the schema.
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
                // Same unguarded notify-and-store sequence; null clears the stored number.
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
        
        /// <summary>
        /// There are no comments for Property codi_cartao_prepago in the schema.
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
                // Assigning null or a number raises both change reports regardless of the previous
                // value.
                Oncodi_cartao_prepagoChanging(value);
                ReportPropertyChanging("codi_cartao_prepago");
                _codi_cartao_prepago = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
                Oncodi_cartao_prepagoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cartao_prepagoChanged();
        
        /// <summary>
        /// There are no comments for Property codi_banco_caixa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                // Another Int16 column, so the same -32768 to 32767 range applies to
                // codi_banco_caixa.
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_venda")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public ralritor_devolucao_venda ralritor_devolucao_venda
        {
            get
            {
                // Looks up the EntityReference for this relationship from the RelationshipManager
                // on every call and returns its Value, which is null when no related entity is
                // attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_venda").Value;
            }
            // Writes through to the reference's Value, so the change goes through the
            // RelationshipManager; assigning null clears the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ralritor_devolucao_venda> ralritor_devolucao_vendaReference
        {
            get
            {
                // Returns the EntityReference object itself, which callers use for Load, IsLoaded
                // or EntityKey instead of the related entity; the relationship name and role
                // string must stay identical to those in the navigation property above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_venda");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place; a
                // non-null one goes to InitializeRelatedReference, the path a DataContract
                // deserializer takes since this property is a DataMember.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_venda", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_troca_parcelacash_caixa_diario", "cash_caixa_diario")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                // The qualified name passed here joins the attribute's namespace and relationship
                // name with a dot; the attribute lists them separately, and both forms must stay
                // in step.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_troca_parcelacash_caixa_diario", "cash_caixa_diario").Value;
            }
            // Setting the entity updates the reference's Value, so the RelationshipManager records
            // the new relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_troca_parcelacash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                // Exposes the EntityReference for cash_caixa_diario; being Browsable(false), it
                // stays out of designer property grids while remaining serializable.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_troca_parcelacash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                // Null is dropped silently; only a non-null reference is wired in through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_troca_parcelacash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_troca_parcelacash_cartao_prepago", "cash_cartao_prepago")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_cartao_prepago cash_cartao_prepago
        {
            get
            {
                // Value is read from a reference resolved on each call, so no copy of the related
                // cash_cartao_prepago is cached in this object.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cartao_prepago", "cash_cartao_prepago").Value;
            }
            // Assigning goes through the same reference the getter reads, so the next get returns
            // the assigned entity.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cartao_prepago", "cash_cartao_prepago").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_cartao_prepago> cash_cartao_prepagoReference
        {
            get
            {
                // The relationship name and role string here must equal those used by the
                // cash_cartao_prepago navigation property, or the two would address different
                // ends.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cartao_prepago", "cash_cartao_prepago");
            }
            set
            {
                // As with the other Reference setters, assigning null leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cartao_prepago", "cash_cartao_prepago", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_troca_parcelacash_conta_corrente", "cash_conta_corrente")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                // XmlIgnore and SoapIgnore on this navigation keep the related cash_conta_corrente
                // out of XML and SOAP output, while DataMember keeps it in DataContract output.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_devolucao_troca_parcelacash_conta_corrente", "cash_conta_corrente").Value;
            }
            // The assignment reaches the RelationshipManager, which handles the relationship
            // bookkeeping.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_devolucao_troca_parcelacash_conta_corrente", "cash_conta_corrente").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                // Returns the reference wrapper for cash_conta_corrente, through which its key and
                // load state can be checked without touching Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_devolucao_troca_parcelacash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                // Non-null values are attached with InitializeRelatedReference; null assignments
                // have no effect.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_devolucao_troca_parcelacash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_troca_parcelacash_cheque_recebido", "cash_cheque_recebido")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_cheque_recebido cash_cheque_recebido
        {
            get
            {
                // Returns the related cash_cheque_recebido through the RelationshipManager, or
                // null when nothing is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "cash_cheque_recebido").Value;
            }
            // Writes the related entity into the reference's Value; null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "cash_cheque_recebido").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
        {
            get
            {
                // Exposes the EntityReference for cash_cheque_recebido, using the same
                // relationship name and role string as the navigation property above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "cash_cheque_recebido");
            }
            set
            {
                // A null assignment is skipped, so deserializing a missing reference does not
                // clear one already set; a non-null value is wired in through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_devolucao_troca_parcelacash_cheque_recebido", "cash_cheque_recebido", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
