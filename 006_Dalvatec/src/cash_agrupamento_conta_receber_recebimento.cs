using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_agrupamento_conta_receber_recebimento")]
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
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber")]
        public cash_agrupamento_conta_receber cash_agrupamento_conta_receber
        {
            get
            {
                // Null until the group is loaded or attached. The scalar
                // codi_agrupamento_conta_receber can hold an id while this is still null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber");
            }
            set
            {
                // A null assignment is ignored, so the group cannot be cleared through the
                // Reference property. Assign null to the navigation property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber>("DalvatecModelo.cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario")]
        public EntityCollection<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                // The getter always returns a collection object from the relationship manager,
                // possibly empty or not yet loaded, never null. An empty result may mean the
                // related rows have not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_caixa_diario>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario");
            }
            set
            {
                // Assigning null leaves the existing collection in place. A non-null collection is
                // passed to InitializeRelatedCollection, which normally only succeeds while the
                // entity is not yet attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_caixa_diario>("DalvatecModelo.cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_caixa_diario", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente")]
        public EntityCollection<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente");
            }
            set
            {
                // Same rule as the daily register collection: null is ignored, and the collection
                // cannot be replaced on a tracked entity. Add or remove members on the returned
                // collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_conta_corrente", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido")]
        public EntityCollection<cash_cheque_recebido> cash_cheque_recebido
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido");
            }
            set
            {
                // Cheques are related as a collection even though the scalar codi_cheque holds a
                // single value. The two are not kept in step by this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_cheque_recebido>("DalvatecModelo.cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_cheque_recebido", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber")]
        public EntityCollection<cash_conta_receber> cash_conta_receber
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber");
            }
            set
            {
                // Null is ignored here. Receivables linked to the payment are changed by editing
                // the returned collection, not by replacing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber>("DalvatecModelo.cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_conta_receber", value);
                }
            }
        }

        #endregion

    }
}
