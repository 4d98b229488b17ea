namespace Cash
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_agrupamento_conta_receber_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_agrupamento_conta_receber_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_agrupamento_conta_receber_item object.
        /// </summary>
        /// <param name="codi_agrupamento_conta_receber_item">Initial value of the codi_agrupamento_conta_receber_item property.</param>
        /// <param name="valo_acrescimo">Initial value of the valo_acrescimo property.</param>
        /// <param name="valo_deducao">Initial value of the valo_deducao property.</param>
        /// <param name="valo_aberto">Initial value of the valo_aberto property.</param>
        /// <param name="valo_liquidado">Initial value of the valo_liquidado property.</param>
        public static cash_agrupamento_conta_receber_item Createcash_agrupamento_conta_receber_item(global::System.Int32 codi_agrupamento_conta_receber_item, global::System.Decimal valo_acrescimo, global::System.Decimal valo_deducao, global::System.Decimal valo_aberto, global::System.Decimal valo_liquidado)
        {
            // The factory sets only the key and the non-nullable amounts.
            // codi_agrupamento_conta_receber and codi_conta_receber are left null, and no
            // relationship is created. For example, the call with key 5 and amounts 10, 0, 10, 0
            // yields an item with no group and no receivable.
            cash_agrupamento_conta_receber_item cash_agrupamento_conta_receber_item = new cash_agrupamento_conta_receber_item();
            cash_agrupamento_conta_receber_item.codi_agrupamento_conta_receber_item = codi_agrupamento_conta_receber_item;
            cash_agrupamento_conta_receber_item.valo_acrescimo = valo_acrescimo;
            cash_agrupamento_conta_receber_item.valo_deducao = valo_deducao;
            cash_agrupamento_conta_receber_item.valo_aberto = valo_aberto;
            cash_agrupamento_conta_receber_item.valo_liquidado = valo_liquidado;
            return cash_agrupamento_conta_receber_item;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_agrupamento_conta_receber_item
        {
            get
            {
                return _codi_agrupamento_conta_receber_item;
            }
            set
            {
                // The key setter is the only one that skips unchanged values. Assigning the same
                // key again raises no notification, so the state manager never sees a key change
                // on a tracked entity. Every other setter below reports a change even when the new
                // value equals the old one.
                if (_codi_agrupamento_conta_receber_item != value)
                {
                    // The order is fixed: partial hook, then ReportPropertyChanging, assignment,
                    // ReportPropertyChanged and the second hook. ReportPropertyChanging must run
                    // while the field still holds the old value, because the change tracker
                    // captures the original from it. Moving the assignment earlier would lose the
                    // original value.
                    Oncodi_agrupamento_conta_receber_itemChanging(value);
                    ReportPropertyChanging("codi_agrupamento_conta_receber_item");
                    // SetValidValue for a non-nullable value type returns the value as given. The
                    // Changing hook runs before this line, so a hook that throws leaves the field
                    // untouched and no change reported.
                    _codi_agrupamento_conta_receber_item = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_item");
                    ReportPropertyChanged("codi_agrupamento_conta_receber_item");
                    Oncodi_agrupamento_conta_receber_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_agrupamento_conta_receber_item;
        partial void Oncodi_agrupamento_conta_receber_itemChanging(global::System.Int32 value);
        partial void Oncodi_agrupamento_conta_receber_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber
        {
            get
            {
                return _codi_agrupamento_conta_receber;
            }
            set
            {
                // This setter has no equality check. Assigning an unchanged value still reports
                // the property as changed, so a later save may include it. A caller that wants to
                // avoid that must compare before assigning.
                Oncodi_agrupamento_conta_receberChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber");
                // Null is allowed here because the property is declared nullable. An item with no
                // group id is a valid state for this record.
                _codi_agrupamento_conta_receber = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
                ReportPropertyChanged("codi_agrupamento_conta_receber");
                Oncodi_agrupamento_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_agrupamento_conta_receber;
        partial void Oncodi_agrupamento_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_acrescimo
        {
            get
            {
                return _valo_acrescimo;
            }
            set
            {
                // The amounts are stored as given, with no sign or range check. Negative or zero
                // values reach the database unless a partial hook or the caller rejects them. Any
                // link between added charges, deductions, open and settled amounts is kept outside
                // this class.
                Onvalo_acrescimoChanging(value);
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
                Onvalo_acrescimoChanged();
            }
        }
        private global::System.Decimal _valo_acrescimo;
        partial void Onvalo_acrescimoChanging(global::System.Decimal value);
        partial void Onvalo_acrescimoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_deducao
        {
            get
            {
                return _valo_deducao;
            }
            set
            {
                Onvalo_deducaoChanging(value);
                ReportPropertyChanging("valo_deducao");
                _valo_deducao = StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
                Onvalo_deducaoChanged();
            }
        }
        private global::System.Decimal _valo_deducao;
        partial void Onvalo_deducaoChanging(global::System.Decimal value);
        partial void Onvalo_deducaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                Onvalo_abertoChanging(value);
                ReportPropertyChanging("valo_aberto");
                _valo_aberto = StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
                Onvalo_abertoChanged();
            }
        }
        private global::System.Decimal _valo_aberto;
        partial void Onvalo_abertoChanging(global::System.Decimal value);
        partial void Onvalo_abertoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                Onvalo_liquidadoChanging(value);
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
                Onvalo_liquidadoChanged();
            }
        }
        private global::System.Decimal _valo_liquidado;
        partial void Onvalo_liquidadoChanging(global::System.Decimal value);
        partial void Onvalo_liquidadoChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber")]
        public cash_agrupamento_conta_receber cash_agrupamento_conta_receber
        {
            get
            {
                // Value stays null until the related group is loaded or attached. A null here does
                // not by itself mean the item has no group, because codi_agrupamento_conta_receber
                // may still hold an id.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber").Value;
            }
            // Setting the navigation property changes the relationship through the relationship
            // manager. Assigning null removes the link, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_agrupamento_conta_receber> cash_agrupamento_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber");
            }
            set
            {
                // Assigning null to the Reference property is ignored, so it cannot be used to
                // clear the link. To remove the group, set the cash_agrupamento_conta_receber
                // navigation property to null instead. Any non-null EntityReference passed here is
                // handed to InitializeRelatedReference. That is normally only valid while the
                // entity is not yet tracked, as during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber")]
        public cash_conta_receber cash_conta_receber
        {
            get
            {
                // Null until the receivable is loaded or attached. The scalar codi_conta_receber
                // may hold an id even while this is null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber");
            }
            set
            {
                // As with the group reference, a null assignment is ignored and cannot clear the
                // link to the receivable.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_agrupamento_conta_receber_recebimento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_agrupamento_conta_receber_recebimento : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_agrupamento_conta_receber_recebimento object.
        /// </summary>
        /// <param name="codi_agrupamento_conta_receber_recebimento">Initial value of the codi_agrupamento_conta_receber_recebimento property.</param>
        /// <param name="data_recebimento">Initial value of the data_recebimento property.</param>
        /// <param name="valo_recebimento">Initial value of the valo_recebimento property.</param>
        /// <param name="codi_banco_caixa">Initial value of the codi_banco_caixa property.</param>
        /// <param name="codi_cheque">Initial value of the codi_cheque property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="codi_caixa_diario_controle">Initial value of the codi_caixa_diario_controle property.</param>
        public static cash_agrupamento_conta_receber_recebimento Createcash_agrupamento_conta_receber_recebimento(global::System.Int32 codi_agrupamento_conta_receber_recebimento, global::System.DateTime data_recebimento, global::System.Decimal valo_recebimento, global::System.Int16 codi_banco_caixa, global::System.Int32 codi_cheque, global::System.SByte nume_modalidade, global::System.Int32 codi_caixa_diario_controle)
        {
            // Every non-nullable column must be passed here. usua_responsavel,
            // codi_instituicao_financeira, nume_nsu_meio_eletronico and
            // codi_agrupamento_conta_receber start as null. Any property not passed keeps its CLR
            // default: DateTime.MinValue for dates and 0 for numbers.
            cash_agrupamento_conta_receber_recebimento cash_agrupamento_conta_receber_recebimento = new cash_agrupamento_conta_receber_recebimento();
            cash_agrupamento_conta_receber_recebimento.codi_agrupamento_conta_receber_recebimento = codi_agrupamento_conta_receber_recebimento;
            cash_agrupamento_conta_receber_recebimento.data_recebimento = data_recebimento;
            cash_agrupamento_conta_receber_recebimento.valo_recebimento = valo_recebimento;
            // codi_banco_caixa is an Int16 limited to -32768..32767. codi_instituicao_financeira
            // uses the same width but may be null.
            cash_agrupamento_conta_receber_recebimento.codi_banco_caixa = codi_banco_caixa;
            // codi_cheque is a non-nullable Int32, so every payment carries a cheque value. Even a
            // payment with no cheque has one, and there is no null to signal its absence.
            cash_agrupamento_conta_receber_recebimento.codi_cheque = codi_cheque;
            // nume_modalidade is an SByte, so only values from -128 to 127 fit. A wider value must
            // be checked before it is converted.
            cash_agrupamento_conta_receber_recebimento.nume_modalidade = nume_modalidade;
            cash_agrupamento_conta_receber_recebimento.codi_caixa_diario_controle = codi_caixa_diario_controle;
            return cash_agrupamento_conta_receber_recebimento;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                // As in the item, only the key setter guards against unchanged values. All other
                // payment setters report a change on every assignment.
                if (_codi_agrupamento_conta_receber_recebimento != value)
                {
                    Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                    ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                    _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                    ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                    Oncodi_agrupamento_conta_receber_recebimentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(global::System.Int32 value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_agrupamento_conta_receber
        {
            get
            {
                return _codi_agrupamento_conta_receber;
            }
            set
            {
                Oncodi_agrupamento_conta_receberChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber");
                _codi_agrupamento_conta_receber = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
                ReportPropertyChanged("codi_agrupamento_conta_receber");
                Oncodi_agrupamento_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_agrupamento_conta_receber;
        partial void Oncodi_agrupamento_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                Ondata_recebimentoChanging(value);
                ReportPropertyChanging("data_recebimento");
                // DateTime is not nullable here. If this is never assigned, the value stays
                // DateTime.MinValue, and the database column may not accept it.
                _data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                ReportPropertyChanged("data_recebimento");
                Ondata_recebimentoChanged();
            }
        }
        private global::System.DateTime _data_recebimento;
        partial void Ondata_recebimentoChanging(global::System.DateTime value);
        partial void Ondata_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_recebimento
        {
            get
            {
                return _valo_recebimento;
            }
            set
            {
                Onvalo_recebimentoChanging(value);
                ReportPropertyChanging("valo_recebimento");
                // The amount is stored without a sign or range check, so zero or negative payments
                // pass through unless a hook rejects them.
                _valo_recebimento = StructuralObject.SetValidValue(value, "valo_recebimento");
                ReportPropertyChanged("valo_recebimento");
                Onvalo_recebimentoChanged();
            }
        }
        private global::System.Decimal _valo_recebimento;
        partial void Onvalo_recebimentoChanging(global::System.Decimal value);
        partial void Onvalo_recebimentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Int16 _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cheque
        {
            get
            {
                return _codi_cheque;
            }
            set
            {
                Oncodi_chequeChanging(value);
                ReportPropertyChanging("codi_cheque");
                _codi_cheque = StructuralObject.SetValidValue(value, "codi_cheque");
                ReportPropertyChanged("codi_cheque");
                Oncodi_chequeChanged();
            }
        }
        private global::System.Int32 _codi_cheque;
        partial void Oncodi_chequeChanging(global::System.Int32 value);
        partial void Oncodi_chequeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onnume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.SByte _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.SByte value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                Onusua_responsavelChanging(value);
                ReportPropertyChanging("usua_responsavel");
                // The true argument lets SetValidValue accept null for this string. An empty
                // string is stored as given, not turned into null.
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
                Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Null is permitted, so a payment may carry no bank id, as for a cash payment. The
                // Int16 range applies when a value is present.
                _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // The transaction number is a nullable string, so leading zeros and non-numeric
                // text are kept exactly as assigned.
                _nume_nsu_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                ReportPropertyChanged("nume_nsu_meio_eletronico");
                Onnume_nsu_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_nsu_meio_eletronico;
        partial void Onnume_nsu_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_nsu_meio_eletronicoChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber")]
        public cash_agrupamento_conta_receber cash_agrupamento_conta_receber
        {
            get
            {
                // Null until the group is loaded or attached. The scalar
                // codi_agrupamento_conta_receber can hold an id while this is still null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_agrupamento_conta_receber> cash_agrupamento_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber");
            }
            set
            {
                // A null assignment is ignored, so the group cannot be cleared through the
                // Reference property. Assign null to the navigation property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber>("CashModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario")]
        public EntityCollection<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                // The getter always returns a collection object from the relationship manager,
                // possibly empty or not yet loaded, never null. An empty result may mean the
                // related rows have not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_caixa_diario>("CashModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario");
            }
            set
            {
                // Assigning null leaves the existing collection in place. A non-null collection is
                // passed to InitializeRelatedCollection, which normally only succeeds while the
                // entity is not yet attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario>("CashModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente")]
        public EntityCollection<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente>("CashModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente");
            }
            set
            {
                // Same rule as the daily register collection: null is ignored, and the collection
                // cannot be replaced on a tracked entity. Add or remove members on the returned
                // collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente>("CashModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido")]
        public EntityCollection<cash_cheque_recebido> cash_cheque_recebido
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_cheque_recebido>("CashModelo.cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido");
            }
            set
            {
                // Cheques are related as a collection even though the scalar codi_cheque holds a
                // single value. The two are not kept in step by this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido>("CashModelo.cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber")]
        public EntityCollection<cash_conta_receber> cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber");
            }
            set
            {
                // Null is ignored here. Receivables linked to the payment are changed by editing
                // the returned collection, not by replacing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber>("CashModelo.cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
