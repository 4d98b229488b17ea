/*
 * Represents one ralritor_contrato_recorrencia row as an Entity Framework EntityObject. It has an
 * Int32 key and three further non-nullable columns: two SByte fields and a Decimal. The other
 * seven columns are nullable strings, Int16 codes and a Boolean. Every setter brackets
 * StructuralObject.SetValidValue with ReportPropertyChanging and ReportPropertyChanged so the
 * owning context tracks the write, and only the key setter skips unchanged values. The factory
 * takes all four required values and returns a detached instance with the nullable columns still
 * null.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to ralritor_contrato_recorrencia, a recurring contract. The day, month and amount
    /// columns are non-nullable, and the factory requires them. They default to 0 when the entity
    /// is built without the factory.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_contrato_recorrencia")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_contrato_recorrencia : EntityObject
    {
        /// <summary>
        /// Int32 entity key. A tracking context holds at most one instance per value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_contrato_recorrencia
        {
            get
            {
                return _codi_contrato_recorrencia;
            }
            set
            {
                // An equal value is ignored. Changing the key of a tracked entity makes
                // ReportPropertyChanging throw, so assign it before attaching.
                if (_codi_contrato_recorrencia != value)
                {
                    ReportPropertyChanging("codi_contrato_recorrencia");
                    _codi_contrato_recorrencia = StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                    ReportPropertyChanged("codi_contrato_recorrencia");
                }
            }
        }
        private global::System.Int32 _codi_contrato_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                // An Int16 code, or null. Nothing in this class checks that it refers to an
                // existing row.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_recorrencia
        {
            get
            {
                return _tipo_recorrencia;
            }
            set
            {
                ReportPropertyChanging("tipo_recorrencia");
                // Passing true allows null. Without it, SetValidValue would throw a
                // ConstraintException for a null string.
                _tipo_recorrencia = StructuralObject.SetValidValue(value, true, "tipo_recorrencia");
                ReportPropertyChanged("tipo_recorrencia");
            }
        }
        private global::System.String _tipo_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario");
                // This setter has no equality check, so reassigning the same value still raises
                // both notifications.
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
    
        /// <summary>
        /// IsNullable=false together with the non-Nullable SByte type means this column always
        /// holds a number, 0 when never set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte data_dia_vencimento
        {
            get
            {
                return _data_dia_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_dia_vencimento");
                // SByte holds -128 through 127. No code here keeps the day within calendar limits,
                // so 0 or 40 would be stored as given.
                _data_dia_vencimento = StructuralObject.SetValidValue(value, "data_dia_vencimento");
                ReportPropertyChanged("data_dia_vencimento");
            }
        }
        private global::System.SByte _data_dia_vencimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte data_mes_vencimento
        {
            get
            {
                return _data_mes_vencimento;
            }
            set
            {
                ReportPropertyChanging("data_mes_vencimento");
                // Stored as given with the same SByte range. Nothing in this class keeps it within
                // 1 through 12.
                _data_mes_vencimento = StructuralObject.SetValidValue(value, "data_mes_vencimento");
                ReportPropertyChanged("data_mes_vencimento");
            }
        }
        private global::System.SByte _data_mes_vencimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_recorrencia
        {
            get
            {
                return _valo_recorrencia;
            }
            set
            {
                ReportPropertyChanging("valo_recorrencia");
                // A non-nullable Decimal, so an unset amount reads 0, not null.
                _valo_recorrencia = StructuralObject.SetValidValue(value, "valo_recorrencia");
                ReportPropertyChanged("valo_recorrencia");
            }
        }
        private global::System.Decimal _valo_recorrencia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_destinatario
        {
            get
            {
                return _nome_destinatario;
            }
            set
            {
                ReportPropertyChanging("nome_destinatario");
                // A nullable string, and null or any text is stored unchanged.
                _nome_destinatario = StructuralObject.SetValidValue(value, true, "nome_destinatario");
                ReportPropertyChanged("nome_destinatario");
            }
        }
        private global::System.String _nome_destinatario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_whatsapp_cobranca
        {
            get
            {
                return _nume_whatsapp_cobranca;
            }
            set
            {
                ReportPropertyChanging("nume_whatsapp_cobranca");
                // Kept as a string, so formatting characters and leading zeros are preserved as
                // entered.
                _nume_whatsapp_cobranca = StructuralObject.SetValidValue(value, true, "nume_whatsapp_cobranca");
                ReportPropertyChanged("nume_whatsapp_cobranca");
            }
        }
        private global::System.String _nume_whatsapp_cobranca;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mail_cobranca
        {
            get
            {
                return _mail_cobranca;
            }
            set
            {
                ReportPropertyChanging("mail_cobranca");
                // Stored as given. This class does not validate its format.
                _mail_cobranca = StructuralObject.SetValidValue(value, true, "mail_cobranca");
                ReportPropertyChanged("mail_cobranca");
            }
        }
        private global::System.String _mail_cobranca;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_emissao_nfse
        {
            get
            {
                return _stat_emissao_nfse;
            }
            set
            {
                ReportPropertyChanging("stat_emissao_nfse");
                // A nullable Boolean has three states, and code reading it must treat null
                // separately from false.
                _stat_emissao_nfse = StructuralObject.SetValidValue(value, "stat_emissao_nfse");
                ReportPropertyChanged("stat_emissao_nfse");
            }
        }
        private Nullable<global::System.Boolean> _stat_emissao_nfse;

        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_contrato_recorrencia object.
        /// </summary>
        /// <param name="codi_contrato_recorrencia">Initial value of the codi_contrato_recorrencia property.</param>
        /// <param name="data_dia_vencimento">Initial value of the data_dia_vencimento property.</param>
        /// <param name="data_mes_vencimento">Initial value of the data_mes_vencimento property.</param>
        /// <param name="valo_recorrencia">Initial value of the valo_recorrencia property.</param>
        public static ralritor_contrato_recorrencia Createsupra_contrato_recorrencia(global::System.Int32 codi_contrato_recorrencia, global::System.SByte data_dia_vencimento, global::System.SByte data_mes_vencimento, global::System.Decimal valo_recorrencia)
        {
            // Creates an object that no context tracks yet. It has to be added before SaveChanges
            // can insert it.
            ralritor_contrato_recorrencia ralritor_contrato_recorrencia = new ralritor_contrato_recorrencia();
            // The key is assigned first, through the guarded setter, and the required columns
            // follow.
            ralritor_contrato_recorrencia.codi_contrato_recorrencia = codi_contrato_recorrencia;
            // Day and month are not checked against each other, so a day of 31 with month 2 is
            // accepted at this layer.
            ralritor_contrato_recorrencia.data_dia_vencimento = data_dia_vencimento;
            ralritor_contrato_recorrencia.data_mes_vencimento = data_mes_vencimento;
            // For example, Createsupra_contrato_recorrencia(10, 5, 3, 99.90m) yields key 10, day
            // 5, month 3 and amount 99.90.
            ralritor_contrato_recorrencia.valo_recorrencia = valo_recorrencia;
            // The seven nullable columns are still null when the object is returned.
            return ralritor_contrato_recorrencia;
        }

        #endregion

    }
}
