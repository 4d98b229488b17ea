/*
 * Holds one pre-sale instalment row as an Entity Framework entity. Each scalar setter reports the
 * change before and after writing its private field. The single navigation property reaches the
 * related pre-sale through the inherited RelationshipManager, using the association name and role
 * string. Several id columns, such as codi_caixa, codi_conta_receber and codi_cliente, are plain
 * nullable numbers with no navigation properties in this class. Nothing here links them to other
 * entities or checks that they exist.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Ralritor
{
    /// <summary>
    /// Entity Framework change-tracked entity for one pre-sale payment instalment, mapped to the
    /// model type "ralritor_prevenda_parcela".
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_prevenda_parcela")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_prevenda_parcela : EntityObject
    {
        /// <summary>
        /// Only the key is required. Every other column is declared nullable, so a new instance
        /// stores NULL for all of them until they are assigned.
        /// </summary>
        public static ralritor_prevenda_parcela Createsupra_prevenda_parcela(int codi_prevenda_parcela)
        {
            ralritor_prevenda_parcela ralritor_prevenda_parcela = new ralritor_prevenda_parcela();
            ralritor_prevenda_parcela.codi_prevenda_parcela = codi_prevenda_parcela;
            return ralritor_prevenda_parcela;
        }

        #region Primitive Properties
    
        /// <summary>
        /// The key setter has the same equality guard as the item entity's key. Assigning the
        /// current number again raises no events.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_prevenda_parcela
        {
            get
            {
                return _codi_prevenda_parcela;
            }
            set
            {
                if (_codi_prevenda_parcela != value)
                {
                    ReportPropertyChanging("codi_prevenda_parcela");
                    // For an int, SetValidValue returns the value unchanged.
                    _codi_prevenda_parcela = StructuralObject.SetValidValue(value, "codi_prevenda_parcela");
                    ReportPropertyChanged("codi_prevenda_parcela");
                }
            }
        }
        private int _codi_prevenda_parcela;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                // Foreign-key column to the pre-sale. It is kept apart from the ralritor_prevenda
                // navigation property below, and only the context reconciles the two.
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
            }
        }
        private Nullable<int> _codi_prevenda;
    
        /// <summary>
        /// nume_parcela is a short, so it only holds values up to 32767. Nothing in this class
        /// checks that instalment numbers are sequential or unique within a pre-sale.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    
        /// <summary>
        /// The modality number is stored as given. No list of allowed values is checked here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// The instalment amount is stored as given. This class does not compare the sum of
        /// instalments with any pre-sale total.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_parcela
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
        private Nullable<decimal> _valo_parcela;
    
        /// <summary>
        /// The cash-register id is a plain nullable int. Setting it performs no relationship fix-up
        /// or reference check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_caixa
        {
            get
            {
                return _codi_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_caixa");
                _codi_caixa = StructuralObject.SetValidValue(value, "codi_caixa");
                ReportPropertyChanged("codi_caixa");
            }
        }
        private Nullable<int> _codi_caixa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    
        /// <summary>
        /// The receivable id is independent of codi_conta_corrente and codi_cheque_recebido. Any,
        /// all or none of them may be set together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// codi_cliente is a short, while the other id columns in this class are int. Values
        /// outside -32768 to 32767 cannot be assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// The due date passes through SetValidValue unchanged. This class does not strip the
        /// time-of-day part.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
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
        private Nullable<global::System.DateTime> _data_vencimento;
    
        /// <summary>
        /// This column has three states. Null stays distinct from false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_emissao_nfce_auto
        {
            get
            {
                return _stat_emissao_nfce_auto;
            }
            set
            {
                ReportPropertyChanging("stat_emissao_nfce_auto");
                _stat_emissao_nfce_auto = StructuralObject.SetValidValue(value, "stat_emissao_nfce_auto");
                ReportPropertyChanged("stat_emissao_nfce_auto");
            }
        }
        private Nullable<bool> _stat_emissao_nfce_auto;
    
        /// <summary>
        /// The string "codi_" must match the property name exactly in both report calls, because
        /// the tracker looks properties up by that name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_
        {
            get
            {
                return _codi_;
            }
            set
            {
                ReportPropertyChanging("codi_");
                _codi_ = StructuralObject.SetValidValue(value, "codi_");
                ReportPropertyChanged("codi_");
            }
        }
        private Nullable<short> _codi_;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// This is the same navigation pair as on the item entity, using the association
        /// ralritor_prevendasupra_prevenda_parcela. It is excluded from XML and SOAP serialization
        /// but kept for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda")]
        public ralritor_prevenda ralritor_prevenda
        {
            get
            {
                // Value is null when no pre-sale is related. Reading it does not use
                // codi_prevenda.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda").Value;
            }
            // Assigning null here clears the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_prevenda> ralritor_prevendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda");
            }
            set
            {
                // A null reference is ignored, so deserialization or callers cannot remove the
                // existing EntityReference through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_prevenda>("RalritorModelo.ralritor_prevendasupra_prevenda_parcela", "ralritor_prevenda", value);
                }
            }
        }

        #endregion
    }
}
