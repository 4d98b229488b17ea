/*
 * Maps one ralritor_devolucao_venda_parcela row of the RalritorModelo model onto an Entity
 * Framework EntityObject. The row holds a required value plus optional number, modality, due date
 * and several account, cheque, cash and bank codes. Values enter through the static factory or the
 * setters, are kept in backing fields, and are reported to the change tracker on each write. Two
 * navigation properties, each paired with an EntityReference property that shares its relationship
 * strings, reach the parent ralritor_devolucao_venda and a cash_caixa_diario.
 */
namespace Ralritor {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadoc available
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_devolucao_venda_parcela")]
    public class ralritor_devolucao_venda_parcela : EntityObject {
        /// <summary>
        /// Create a new ralritor_devolucao_venda_parcela object.
        /// </summary>
        /// <param name="codi_devolucao_venda_parcela">Initial value of the codi_devolucao_venda_parcela property.</param>
        /// <param name="valo_parcela">Initial value of the valo_parcela property.</param>
        public static ralritor_devolucao_venda_parcela Createsupra_devolucao_venda_parcela(int codi_devolucao_venda_parcela, decimal valo_parcela) {
            // Only the key and valo_parcela are required. Createsupra_devolucao_venda_parcela(1,
            // 50.00m) yields key 1 and value 50.00, with every nullable column null and no related
            // entities.
            ralritor_devolucao_venda_parcela ralritor_devolucao_venda_parcela = new ralritor_devolucao_venda_parcela();
            // The key is written through its setter, so its change-guard and reporting apply here
            // too.
            ralritor_devolucao_venda_parcela.codi_devolucao_venda_parcela = codi_devolucao_venda_parcela;
            ralritor_devolucao_venda_parcela.valo_parcela = valo_parcela;
            return ralritor_devolucao_venda_parcela;
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_venda_parcela {
            get {
                return _codi_devolucao_venda_parcela;
            }
            set {
                // The equality check makes a repeated write of the same key a no-op. No change is
                // then reported for the key of an attached entity, which the context would reject.
                if ((_codi_devolucao_venda_parcela != value)) {
                    // Changing comes before the write, so the tracker still sees the old key, and
                    // Changed comes after it.
                    this.ReportPropertyChanging("codi_devolucao_venda_parcela");
                    _codi_devolucao_venda_parcela = StructuralObject.SetValidValue(value, "codi_devolucao_venda_parcela");
                    this.ReportPropertyChanged("codi_devolucao_venda_parcela");
                }
            }
        }
        /// <summary>
        /// The field is 0 until the key is assigned.
        /// </summary>
        private int _codi_devolucao_venda_parcela;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            // No equality check is made here, so assigning the current value still reports a
            // change.
            set {
                this.ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                this.ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        private global::System.Nullable<int> _codi_devolucao_venda;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> nume_parcela {
            // A nullable short; the factory leaves it null, and null stays a legal value.
            get {
                return _nume_parcela;
            }
            set {
                this.ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                this.ReportPropertyChanged("nume_parcela");
            }
        }
        private global::System.Nullable<short> _nume_parcela;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> nume_modalidade {
            get {
                return _nume_modalidade;
            }
            set {
                this.ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }
        private global::System.Nullable<short> _nume_modalidade;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_parcela {
            // Non-nullable; a constructor-built instance holds 0 here until it is set.
            get {
                return _valo_parcela;
            }
            set {
                this.ReportPropertyChanging("valo_parcela");
                // SetValidValue receives the property name, which must match the EDM property so
                // the reported change is tied to this column.
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                this.ReportPropertyChanged("valo_parcela");
            }
        }
        private decimal _valo_parcela;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_conta_corrente {
            get {
                return _codi_conta_corrente;
            }
            set {
                this.ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                this.ReportPropertyChanged("codi_conta_corrente");
            }
        }
        private global::System.Nullable<int> _codi_conta_corrente;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_conta_receber {
            // These optional integer codes are plain scalars. Nothing in this class relates them
            // to navigation properties or checks them against each other.
            get {
                return _codi_conta_receber;
            }
            set {
                this.ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }
        private global::System.Nullable<int> _codi_conta_receber;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_cheque_emitido {
            get {
                return _codi_cheque_emitido;
            }
            set {
                this.ReportPropertyChanging("codi_cheque_emitido");
                _codi_cheque_emitido = StructuralObject.SetValidValue(value, "codi_cheque_emitido");
                this.ReportPropertyChanged("codi_cheque_emitido");
            }
        }
        private global::System.Nullable<int> _codi_cheque_emitido;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento {
            // The due date is nullable. Null means no date is stored, and the factory never sets
            // it.
            get {
                return _data_vencimento;
            }
            set {
                this.ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> codi_caixa_diario {
            // This code is a separate scalar from the cash_caixa_diario navigation. The class
            // itself contains no code that keeps the two in step.
            get {
                return _codi_caixa_diario;
            }
            set {
                this.ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                this.ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private global::System.Nullable<int> _codi_caixa_diario;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> codi_banco_caixa {
            get {
                return _codi_banco_caixa;
            }
            set {
                this.ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private global::System.Nullable<short> _codi_banco_caixa;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda")]
        public ralritor_devolucao_venda ralritor_devolucao_venda {
            get {
                // Returns the entity at the ralritor_devolucao_venda end of the relationship, or
                // null when none is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda").Value;
            }
            // Assigning Value goes through the relationship manager, which updates the link and,
            // when both entities are tracked, the opposite end.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<ralritor_devolucao_venda> ralritor_devolucao_vendaReference {
            get {
                // Returns the EntityReference for the parent link. Its strings must match the
                // navigation property exactly so both share one end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda");
            }
            set {
                // A null assignment is ignored; a non-null one is passed to
                // InitializeRelatedReference, as during data-contract deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_devolucao_venda>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda", value);
                }
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_devolucao_venda_parcelacash_caixa_diario", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario {
            get {
                // XmlIgnore and SoapIgnore leave this related entity out of XML and SOAP output,
                // while DataMember keeps it in data-contract output.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_venda_parcelacash_caixa_diario", "cash_caixa_diario").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_venda_parcelacash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario> cash_caixa_diarioReference {
            get {
                // Uses the same relationship and role strings as cash_caixa_diario, so both
                // properties operate on one reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_venda_parcelacash_caixa_diario", "cash_caixa_diario");
            }
            set {
                // Null is dropped, so this setter cannot clear the link.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("RalritorModelo.ralritor_devolucao_venda_parcelacash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }
    }
}
