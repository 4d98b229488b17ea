using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_pagamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_pagamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_pagamento object.
        /// </summary>
        /// <param name="codi_conta_pagar_pagamento">Initial value of the codi_conta_pagar_pagamento property.</param>
        public static cash_conta_pagar_pagamento Createcash_conta_pagar_pagamento(global::System.Int32 codi_conta_pagar_pagamento)
        {
            // Every column besides the key is nullable here, so a payment can be created with no
            // bill, amount or date; the factory sets only the key.
            cash_conta_pagar_pagamento cash_conta_pagar_pagamento = new cash_conta_pagar_pagamento();
            cash_conta_pagar_pagamento.codi_conta_pagar_pagamento = codi_conta_pagar_pagamento;
            return cash_conta_pagar_pagamento;
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_pagamento
        {
            get
            {
                return _codi_conta_pagar_pagamento;
            }
            set
            {
                // The key may not change once the entity is tracked, so an equal value is skipped
                // to avoid a spurious change report.
                if (_codi_conta_pagar_pagamento != value)
                {
                    Oncodi_conta_pagar_pagamentoChanging(value);
                    // Changing must be reported before the write and Changed after it, so original
                    // and current values reach the state manager in that order.
                    ReportPropertyChanging("codi_conta_pagar_pagamento");
                    _codi_conta_pagar_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                    ReportPropertyChanged("codi_conta_pagar_pagamento");
                    Oncodi_conta_pagar_pagamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_pagamento;
        partial void Oncodi_conta_pagar_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar
        {
            get
            {
                return _codi_conta_pagar;
            }
            set
            {
                Oncodi_conta_pagarChanging(value);
                ReportPropertyChanging("codi_conta_pagar");
                // Nullable foreign key to the bill; the cash_conta_pagar navigation property reads
                // the same relationship.
                _codi_conta_pagar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar");
                ReportPropertyChanged("codi_conta_pagar");
                Oncodi_conta_pagarChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar;
        partial void Oncodi_conta_pagarChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagarChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento
        {
            get
            {
                return _codi_agrupamento;
            }
            set
            {
                Oncodi_agrupamentoChanging(value);
                ReportPropertyChanging("codi_agrupamento");
                // This nullable int has no matching navigation property in this class, so nothing
                // here links it to a group entity.
                _codi_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento");
                ReportPropertyChanged("codi_agrupamento");
                Oncodi_agrupamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento;
        partial void Oncodi_agrupamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_pagamento
        {
            get
            {
                return _data_pagamento;
            }
            set
            {
                Ondata_pagamentoChanging(value);
                ReportPropertyChanging("data_pagamento");
                // Nullable here, unlike the non-nullable payment date on grouped payments, so code
                // copying between the two must handle null.
                _data_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_pagamento");
                ReportPropertyChanged("data_pagamento");
                Ondata_pagamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_pagamento;
        partial void Ondata_pagamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_pagamento
        {
            get
            {
                return _tipo_pagamento;
            }
            set
            {
                Ontipo_pagamentoChanging(value);
                ReportPropertyChanging("tipo_pagamento");
                // The true argument lets null through; any string value is kept, with no check
                // against a set of payment types.
                _tipo_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_pagamento");
                ReportPropertyChanged("tipo_pagamento");
                Ontipo_pagamentoChanged();
            }
        }
        private global::System.String _tipo_pagamento;
        partial void Ontipo_pagamentoChanging(global::System.String value);
        partial void Ontipo_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_pagamento
        {
            get
            {
                return _valo_pagamento;
            }
            set
            {
                Onvalo_pagamentoChanging(value);
                ReportPropertyChanging("valo_pagamento");
                // Null amount means not recorded and is distinct from a zero payment; totals must
                // decide how to treat it.
                _valo_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_pagamento");
                ReportPropertyChanged("valo_pagamento");
                Onvalo_pagamentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_pagamento;
        partial void Onvalo_pagamentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                // Nullable Int16; when set, the range is -32768..32767.
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                Oncodi_cheque_proprioChanging(value);
                ReportPropertyChanging("codi_cheque_proprio");
                // Foreign key matching the cash_cheque_proprio navigation property; null means no
                // cheque is linked.
                _codi_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                ReportPropertyChanged("codi_cheque_proprio");
                Oncodi_cheque_proprioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_proprioChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_pagamento
        {
            get
            {
                return _obse_pagamento;
            }
            set
            {
                Onobse_pagamentoChanging(value);
                ReportPropertyChanging("obse_pagamento");
                // Free-text remark; length is enforced only by the database on save.
                _obse_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_pagamento");
                ReportPropertyChanged("obse_pagamento");
                Onobse_pagamentoChanged();
            }
        }
        private global::System.String _obse_pagamento;
        partial void Onobse_pagamentoChanging(global::System.String value);
        partial void Onobse_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                // A single nullable id, while cash_caixa_diario below is a collection; the two are
                // separate and nothing here keeps them in step.
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Stored exactly as given; nothing here fills it in from the current user.
                _usua_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
                Onusua_responsavelChanged();
            }
        }
        private global::System.String _usua_responsavel;
        partial void Onusua_responsavelChanging(global::System.String value);
        partial void Onusua_responsavelChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio")]
        public global::Dalvatec.cash_cheque_proprio cash_cheque_proprio
        {
            get
            {
                // Null unless the cheque is already loaded or tracked; a non-null
                // codi_cheque_proprio alone does not load it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio").Value;
            }
            // Assigning the cheque here updates the foreign key once attached; null removes the
            // link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_cheque_proprio> cash_cheque_proprioReference
        {
            get
            {
                // Gives the EntityReference for explicit Load or an IsLoaded check.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio");
            }
            set
            {
                // Null is ignored; InitializeRelatedReference is meant for detached entities and
                // throws if the payment is already attached.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar")]
        public global::Dalvatec.cash_conta_pagar cash_conta_pagar
        {
            get
            {
                // Returns null when the bill is not loaded, even if codi_conta_pagar has a value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_conta_pagar> cash_conta_pagarReference
        {
            get
            {
                // Call Load on this reference to fetch the bill when lazy loading is off.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar");
            }
            set
            {
                // Null is ignored so the link cannot be cleared here; reassign through
                // cash_conta_pagar instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_corrente")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                // Returns the tracked collection, which is never null but stays empty until
                // loaded; add or remove items on it rather than replacing it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_corrente");
            }
            set
            {
                // Null is ignored; replacing the collection only works while the entity is
                // detached, as during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_corrente", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_pagamentocash_caixa_diario", "cash_caixa_diario")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                // Empty until loaded or filled by tracked entities; an empty result does not prove
                // there are no daily cash rows.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                // Null is ignored; InitializeRelatedCollection throws if the collection already
                // belongs to an attached entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_caixa_diario>("DalvatecModelo.cash_conta_pagar_pagamentocash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_clientecash_conta_pagar_pagamento", "cash_conta_cliente")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_cliente> cash_conta_cliente
        {
            get
            {
                // Client account entries come through this collection; call Load before relying on
                // its count.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_cliente>("DalvatecModelo.cash_conta_clientecash_conta_pagar_pagamento", "cash_conta_cliente");
            }
            set
            {
                // Null is ignored and the current collection is kept; a replacement is accepted
                // only for detached entities.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_cliente>("DalvatecModelo.cash_conta_clientecash_conta_pagar_pagamento", "cash_conta_cliente", value);
                }
            }
        }

        #endregion

    }
}
