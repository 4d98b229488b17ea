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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_agrupamento_pagamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_agrupamento_pagamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_agrupamento_pagamento object.
        /// </summary>
        /// <param name="codi_conta_pagar_agrupamento_pagamento">Initial value of the codi_conta_pagar_agrupamento_pagamento property.</param>
        /// <param name="data_pagamento">Initial value of the data_pagamento property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="valo_pagamento">Initial value of the valo_pagamento property.</param>
        /// <param name="codi_banco_caixa">Initial value of the codi_banco_caixa property.</param>
        /// <param name="codi_cheque">Initial value of the codi_cheque property.</param>
        /// <param name="codi_cheque_recebido">Initial value of the codi_cheque_recebido property.</param>
        public static cash_conta_pagar_agrupamento_pagamento Createcash_conta_pagar_agrupamento_pagamento(global::System.Int32 codi_conta_pagar_agrupamento_pagamento, global::System.DateTime data_pagamento, global::System.SByte nume_modalidade, global::System.Decimal valo_pagamento, global::System.Int16 codi_banco_caixa, global::System.Int32 codi_cheque, global::System.Int32 codi_cheque_recebido)
        {
            // Only the key and the non-nullable columns are taken here;
            // codi_conta_pagar_agrupamento is left null, so the group link has to be set
            // separately before saving if the row must belong to a group.
            cash_conta_pagar_agrupamento_pagamento cash_conta_pagar_agrupamento_pagamento = new cash_conta_pagar_agrupamento_pagamento();
            // Each assignment goes through the property setter, so change notification runs even
            // on a detached object; before the object is attached to a context this records
            // nothing.
            cash_conta_pagar_agrupamento_pagamento.codi_conta_pagar_agrupamento_pagamento = codi_conta_pagar_agrupamento_pagamento;
            cash_conta_pagar_agrupamento_pagamento.data_pagamento = data_pagamento;
            cash_conta_pagar_agrupamento_pagamento.nume_modalidade = nume_modalidade;
            cash_conta_pagar_agrupamento_pagamento.valo_pagamento = valo_pagamento;
            cash_conta_pagar_agrupamento_pagamento.codi_banco_caixa = codi_banco_caixa;
            // codi_cheque and codi_cheque_recebido are non-nullable ints, so a payment with no
            // cheque still has to carry some value here; the type itself allows any int, including
            // zero.
            cash_conta_pagar_agrupamento_pagamento.codi_cheque = codi_cheque;
            cash_conta_pagar_agrupamento_pagamento.codi_cheque_recebido = codi_cheque_recebido;
            return cash_conta_pagar_agrupamento_pagamento;
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_agrupamento_pagamento
        {
            get
            {
                return _codi_conta_pagar_agrupamento_pagamento;
            }
            set
            {
                // The key setter skips unchanged values so that assigning the same key to an
                // attached entity does not raise a change; Entity Framework rejects an actual
                // change to the key of a tracked entity.
                if (_codi_conta_pagar_agrupamento_pagamento != value)
                {
                    Oncodi_conta_pagar_agrupamento_pagamentoChanging(value);
                    // ReportPropertyChanging must come before the field write and
                    // ReportPropertyChanged after it, so the change tracker sees the old value
                    // first and then the new one; swapping or dropping either leaves the state
                    // manager out of step.
                    ReportPropertyChanging("codi_conta_pagar_agrupamento_pagamento");
                    // SetValidValue checks the value against the column's nullability before
                    // storing it; for a value type like Int32 it has nothing to reject.
                    _codi_conta_pagar_agrupamento_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento_pagamento");
                    ReportPropertyChanged("codi_conta_pagar_agrupamento_pagamento");
                    Oncodi_conta_pagar_agrupamento_pagamentoChanged();
                }
            }
        }
        /// <summary>
        /// Backing field is assigned directly by nothing in this file; all writes go through the
        /// setter so tracking stays consistent.
        /// </summary>
        private global::System.Int32 _codi_conta_pagar_agrupamento_pagamento;
        /// <summary>
        /// Partial hooks with no implementation here are removed at compile time; a partial class
        /// can implement them to validate or react, and Changing runs before the field changes.
        /// </summary>
        partial void Oncodi_conta_pagar_agrupamento_pagamentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_agrupamento_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_conta_pagar_agrupamento
        {
            get
            {
                return _codi_conta_pagar_agrupamento;
            }
            set
            {
                // Unlike the key setter, non-key setters report a change even when the new value
                // equals the old one, so reassigning an identical value can still mark the entity
                // modified.
                Oncodi_conta_pagar_agrupamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_agrupamento");
                // Null is allowed because the column is nullable; this scalar is the foreign key
                // value and may disagree with the navigation property until the context
                // synchronises them.
                _codi_conta_pagar_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento");
                ReportPropertyChanged("codi_conta_pagar_agrupamento");
                Oncodi_conta_pagar_agrupamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_conta_pagar_agrupamento;
        partial void Oncodi_conta_pagar_agrupamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_agrupamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_pagamento
        {
            get
            {
                return _data_pagamento;
            }
            set
            {
                Ondata_pagamentoChanging(value);
                ReportPropertyChanging("data_pagamento");
                // DateTime here is non-nullable, so an unset payment date stays at
                // DateTime.MinValue, which some database date types cannot store.
                _data_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_pagamento");
                ReportPropertyChanged("data_pagamento");
                Ondata_pagamentoChanged();
            }
        }
        private global::System.DateTime _data_pagamento;
        partial void Ondata_pagamentoChanging(global::System.DateTime value);
        partial void Ondata_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // SByte holds -128 to 127; larger codes overflow at the call site, before this
                // setter is reached.
                _nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onnume_modalidadeChanged();
            }
        }
        private global::System.SByte _nume_modalidade;
        partial void Onnume_modalidadeChanging(global::System.SByte value);
        partial void Onnume_modalidadeChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_pagamento
        {
            get
            {
                return _valo_pagamento;
            }
            set
            {
                Onvalo_pagamentoChanging(value);
                ReportPropertyChanging("valo_pagamento");
                // Decimal keeps exact cents, so sums of payment amounts do not drift as floating
                // point would.
                _valo_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_pagamento");
                ReportPropertyChanged("valo_pagamento");
                Onvalo_pagamentoChanged();
            }
        }
        private global::System.Decimal _valo_pagamento;
        partial void Onvalo_pagamentoChanging(global::System.Decimal value);
        partial void Onvalo_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Int16 limits codi_banco_caixa to -32768..32767.
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Int16 _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixaChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_cheque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque");
                ReportPropertyChanged("codi_cheque");
                Oncodi_chequeChanged();
            }
        }
        private global::System.Int32 _codi_cheque;
        partial void Oncodi_chequeChanging(global::System.Int32 value);
        partial void Oncodi_chequeChanged();
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Int32 _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Int32 value);
        partial void Oncodi_cheque_recebidoChanged();

        #region Navigation Properties
    
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento")]
        public global::Dalvatec.cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento
        {
            get
            {
                // Reading Value does not load the related group; it is null unless the group is
                // already tracked or was loaded through cash_conta_pagar_agrupamentoReference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento").Value;
            }
            // Assigning null removes the relationship; assigning an entity from another context
            // throws when Entity Framework attaches it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_conta_pagar_agrupamento> cash_conta_pagar_agrupamentoReference
        {
            get
            {
                // The same EntityReference comes back on each call; call Load on it to fetch the
                // group explicitly when lazy loading is off.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento");
            }
            set
            {
                // A null value is ignored rather than clearing the link, so the reference can only
                // be replaced, not removed, through this setter; InitializeRelatedReference is
                // meant for deserialization and throws if the entity is already attached.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_pagar_agrupamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento", value);
                }
            }
        }

        #endregion

    }
}
