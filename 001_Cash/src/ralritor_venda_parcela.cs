/*
 * Defines one Entity Framework entity type in the CashModelo conceptual model, a row identified by
 * codi_venda_parcela that carries amounts, dates, codes and commission data plus links to a sale,
 * a daily cash register and a receivable. Every scalar property follows one pattern: the setter
 * raises ReportPropertyChanging, stores the result of StructuralObject.SetValidValue, then raises
 * ReportPropertyChanged, so the context's change tracker records the edit before and after it
 * happens. The three links carry no fields of their own; each getter and setter asks the
 * RelationshipManager for an EntityReference keyed by a relationship name and a target role, and
 * those two strings must match the model.
 */
namespace Cash
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Maps the class to the ralritor_venda_parcela entity type in the CashModelo namespace;
    /// IsReference=true makes the DataContract serializer write shared objects once and refer back
    /// to them, so entity graphs that point back at this row serialize without endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_venda_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_venda_parcela : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with only the three non-nullable properties filled, the key
        /// plus codi_vendedor_representante and valo_comissao; every other property keeps its
        /// default of null until set, and the object is not tracked until added to a context.
        /// </summary>
        public static ralritor_venda_parcela Createsupra_venda_parcela(int codi_venda_parcela, short codi_vendedor_representante, decimal valo_comissao)
        {
            ralritor_venda_parcela ralritor_venda_parcela = new ralritor_venda_parcela();
            ralritor_venda_parcela.codi_venda_parcela = codi_venda_parcela;
            ralritor_venda_parcela.codi_vendedor_representante = codi_vendedor_representante;
            ralritor_venda_parcela.valo_comissao = valo_comissao;
            return ralritor_venda_parcela;
        }

        /// <summary>
        /// Backing field for the entity key; the mapping marks it as the key and not nullable, so
        /// it identifies the row once the object is attached.
        /// </summary>
        private int _codi_venda_parcela;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda_parcela
        {
            get
            {
                return this._codi_venda_parcela;
            }
            set
            {
                // Only the key setter skips unchanged values; for example assigning 5 when the key
                // is already 5 raises no events, while assigning the same value to any other
                // property still raises both change events.
                if (this._codi_venda_parcela != value)
                {
                    // Changing must precede the assignment and Changed must follow it, because the
                    // tracker captures the original value between the two calls; reversing them
                    // would record the new value as the original.
                    this.ReportPropertyChanging("codi_venda_parcela");
                    this._codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
                    this.ReportPropertyChanged("codi_venda_parcela");
                }
            }
        }

        /// <summary>
        /// This scalar sits beside the ralritor_venda navigation property below. Set one or the other,
        /// or keep the two consistent.
        /// </summary>
        private Nullable<int> _codi_venda;

        /// <summary>
        /// Nullable column, so null means no sale code is stored; nothing in this setter updates
        /// the ralritor_venda reference when the number changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda
        {
            get
            {
                return this._codi_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda");
                this._codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }

        /// <summary>
        /// Stores null when no number is set; the setter accepts any short value without range
        /// checks.
        /// </summary>
        private Nullable<short> _nume_parcela;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> nume_parcela
        {
            get
            {
                return this._nume_parcela;
            }
            set
            {
                this.ReportPropertyChanging("nume_parcela");
                this._nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                this.ReportPropertyChanged("nume_parcela");
            }
        }

        /// <summary>
        /// Same nullable short pattern as nume_parcela, with no validation beyond what
        /// SetValidValue applies.
        /// </summary>
        private Nullable<short> _nume_modalidade;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> nume_modalidade
        {
            get
            {
                return this._nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                this._nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }

        /// <summary>
        /// Decimal amount that may be null; no sign or scale check happens here, so any decimal
        /// value is stored as given.
        /// </summary>
        private Nullable<decimal> _valo_parcela;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_parcela
        {
            get
            {
                return this._valo_parcela;
            }
            set
            {
                this.ReportPropertyChanging("valo_parcela");
                this._valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                this.ReportPropertyChanged("valo_parcela");
            }
        }

        /// <summary>
        /// Nullable integer code; unlike the key setter, every assignment reports a change even
        /// when the value is the same.
        /// </summary>
        private Nullable<int> _codi_conta_corrente;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_conta_corrente
        {
            get
            {
                return this._codi_conta_corrente;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_corrente");
                this._codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                this.ReportPropertyChanged("codi_conta_corrente");
            }
        }

        /// <summary>
        /// Nullable scalar that stands beside the cash_conta_receber navigation property; this
        /// setter writes only the number and leaves the reference untouched.
        /// </summary>
        private Nullable<int> _codi_conta_receber;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_conta_receber
        {
            get
            {
                return this._codi_conta_receber;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber");
                this._codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }

        /// <summary>
        /// Nullable integer code, stored as assigned after the usual change notifications.
        /// </summary>
        private Nullable<int> _codi_cheque_recebido;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cheque_recebido
        {
            get
            {
                return this._codi_cheque_recebido;
            }
            set
            {
                this.ReportPropertyChanging("codi_cheque_recebido");
                this._codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                this.ReportPropertyChanged("codi_cheque_recebido");
            }
        }

        /// <summary>
        /// Held as a short, so codes outside the range -32768 to 32767 cannot be assigned without a
        /// cast at the call site.
        /// </summary>
        private Nullable<short> _codi_cliente;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_cliente
        {
            get 
            {
                return this._codi_cliente;
            }
            set 
            {
                this.ReportPropertyChanging("codi_cliente");
                this._codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                this.ReportPropertyChanged("codi_cliente");
            }
        }

        /// <summary>
        /// Nullable date; the setter stores whatever DateTime it receives, including its Kind, with
        /// no conversion.
        /// </summary>
        private Nullable<DateTime> _data_vencimento;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_vencimento
        {
            get
            {
                return this._data_vencimento;
            }
            set
            {
                this.ReportPropertyChanging("data_vencimento");
                this._data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }

        /// <summary>
        /// Nullable scalar beside the cash_caixa_diario navigation property; writing one does not
        /// update the other here.
        /// </summary>
        private Nullable<int> _codi_caixa_diario;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_caixa_diario
        {
            get
            {
                return this._codi_caixa_diario;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario");
                this._codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                this.ReportPropertyChanged("codi_caixa_diario");
            }
        }

        /// <summary>
        /// Nullable integer code following the same notify, validate, notify sequence.
        /// </summary>
        private Nullable<int> _codi_devolucao_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_devolucao_venda
        {
            get
            {
                return this._codi_devolucao_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_devolucao_venda");
                this._codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
            }
        }

        /// <summary>
        /// Nullable integer code; null means no value is recorded.
        /// </summary>
        private Nullable<int> _codi_cartao_prepago;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_cartao_prepago
        {
            get
            {
                return this._codi_cartao_prepago;
            }
            set
            {
                this.ReportPropertyChanging("codi_cartao_prepago");
                this._codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                this.ReportPropertyChanged("codi_cartao_prepago");
            }
        }
        /// <summary>
        /// Nullable short code, stored after the usual change notifications.
        /// </summary>
        private Nullable<short> _codi_forma_pagamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_forma_pagamento
        {
            get
            {
                return this._codi_forma_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_forma_pagamento");
                this._codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
            }
        }

        /// <summary>
        /// One of the two non-nullable scalars besides the key; the factory method requires it, and
        /// an entity created with new and never assigned keeps the default 0.
        /// </summary>
        private short _codi_vendedor_representante;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public short codi_vendedor_representante
        {
            get
            {
                return this._codi_vendedor_representante;
            }
            set
            {
                this.ReportPropertyChanging("codi_vendedor_representante");
                this._codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                this.ReportPropertyChanged("codi_vendedor_representante");
            }
        }

        /// <summary>
        /// Non-nullable decimal required by the factory method; without an assignment it stays 0m
        /// rather than null.
        /// </summary>
        private decimal _valo_comissao;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal valo_comissao
        {
            get
            {
                return this._valo_comissao;
            }
            set
            {
                this.ReportPropertyChanging("valo_comissao");
                this._valo_comissao = StructuralObject.SetValidValue(value, "valo_comissao");
                this.ReportPropertyChanged("valo_comissao");
            }
        }

        /// <summary>
        /// Nullable short code with the standard change-tracking setter.
        /// </summary>
        private Nullable<short> _codi_instituicao_financeira;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_instituicao_financeira
        {
            get
            {
                return this._codi_instituicao_financeira;
            }
            set
            {
                this.ReportPropertyChanging("codi_instituicao_financeira");
                this._codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                this.ReportPropertyChanged("codi_instituicao_financeira");
            }
        }

        /// <summary>
        /// String column declared nullable in the mapping; the true argument passed to
        /// SetValidValue in the setter allows null to be stored instead of raising an error.
        /// </summary>
        private string _nume_autorizacao_meio_eletronico;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string nume_autorizacao_meio_eletronico
        {
            get
            {
                return this._nume_autorizacao_meio_eletronico;
            }
            set
            {
                this.ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                // The middle argument is the nullability flag; passing false would make a null
                // assignment throw, so it has to agree with IsNullable=true on the attribute.
                this._nume_autorizacao_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                this.ReportPropertyChanged("nume_autorizacao_meio_eletronico");
            }
        }

        /// <summary>
        /// Nullable string column handled the same way as nume_autorizacao_meio_eletronico.
        /// </summary>
        private string _nume_nsu_meio_eletronico;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string nume_nsu_meio_eletronico
        {
            get
            {
                return this._nume_nsu_meio_eletronico;
            }
            set
            {
                this.ReportPropertyChanging("nume_nsu_meio_eletronico");
                this._nume_nsu_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                this.ReportPropertyChanged("nume_nsu_meio_eletronico");
            }
        }
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave this link out of XML and SOAP output, while DataMember
        /// keeps it in DataContract serialization, where IsReference on the class handles the cycle
        /// back to this row.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendasupra_venda_parcela", "ralritor_venda")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public ralritor_venda ralritor_venda
        {
            get
            {
                // Returns null when the reference holds no entity, which includes a related row
                // not yet loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers and property grids so only the navigation property shows in bound
        /// UI. The relationship name and role must match those used by ralritor_venda.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda> ralritor_vendaReference
        {
            get
            {
                // Hands back the live EntityReference, through which callers can load the related
                // row or read its key without touching the navigation property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda");
            }
            set
            {
                // A null assignment is ignored here, not treated as detaching. To clear the link,
                // set the ralritor_venda navigation property to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda", value);
                }
            }
        }

        /// <summary>
        /// Link to the daily cash register; like the sale link, it is excluded from XML and SOAP
        /// output but kept for DataContract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario")]
        [DataMemberAttribute()]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                // The relationship name and role here must match the ones used in the setter and
                // in cash_caixa_diarioReference; any mismatch makes the manager resolve a
                // different or unknown end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers and property grids, so bound UI shows only the cash_caixa_diario
        /// navigation property.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                // Null is ignored, as with ralritor_vendaReference. Clear the link through
                // cash_caixa_diario instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("CashModelo.ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }

        /// <summary>
        /// Link to the receivable; the codi_conta_receber scalar above is a separate field and is
        /// not kept in step with this property by any code in this class.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_venda_parcelacash_conta_receber", "cash_conta_receber")]
        [DataMemberAttribute()]
        public cash_conta_receber cash_conta_receber
        {
            // Value is null when no receivable is attached or loaded, so callers must check it
            // before reading its members.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers; callers use it to reach the EntityReference itself, for example
        /// to load the related row explicitly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_receber> cash_conta_receberReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("CashModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber");
            }
            set
            {
                // A null assignment is ignored, as in the other two reference setters; clearing
                // the link has to go through the cash_conta_receber navigation property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("CashModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber", value);
                }
            }
        }
    }
}
