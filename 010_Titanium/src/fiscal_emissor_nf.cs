/*
 * Maps the fiscal_emissor_nf entity of the TitaniumModelo model onto Entity Framework's
 * ObjectContext API, with an Int16 key, codi_emissor_nf, and string, Int16, SByte, Int32 and
 * DateTime columns. Createfiscal_emissor_nf sets the key plus nume_proximo_mdfe and
 * nume_proximo_cte, the only two non-key columns declared non-nullable, so every other member
 * starts null. Each setter reports the change before and after writing its field. Only the key
 * setter skips those reports when the value is unchanged. The DataContract and Serializable
 * attributes expose the same state to both serializers, and IsReference keeps object identity
 * inside shared graphs.
 */
namespace Titanium
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The metadata loader matches this class to the model by these namespace and type names, so
    /// they must agree with the conceptual model's names.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TitaniumModelo", Name = "fiscal_emissor_nf")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_emissor_nf : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_emissor_nf object.
        /// </summary>
        /// <param name="codi_emissor_nf">Initial value of the codi_emissor_nf property.</param>
        /// <param name="nume_proximo_mdfe">Initial value of the nume_proximo_mdfe property.</param>
        /// <param name="nume_proximo_cte">Initial value of the nume_proximo_cte property.</param>
        public static fiscal_emissor_nf Createfiscal_emissor_nf(global::System.Int16 codi_emissor_nf, global::System.Int32 nume_proximo_mdfe, global::System.Int32 nume_proximo_cte)
        {
            // A new instance holds 0 in the key and in both Int32 counters and null in every
            // nullable member until the assignments below run.
            fiscal_emissor_nf fiscal_emissor_nf = new fiscal_emissor_nf();
            // The key is set first, then the two IsNullable=false counters, so the object leaves
            // the factory with every required column holding a value the caller chose rather than
            // a default 0.
            fiscal_emissor_nf.codi_emissor_nf = codi_emissor_nf;
            // Passing 1 makes nume_proximo_mdfe equal 1. As an Int32 it can reach 2147483647, and
            // nothing in its setter rejects 0 or a negative number.
            fiscal_emissor_nf.nume_proximo_mdfe = nume_proximo_mdfe;
            fiscal_emissor_nf.nume_proximo_cte = nume_proximo_cte;
            return fiscal_emissor_nf;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true together with IsNullable=false marks this Int16 as the row
        /// identity, which can never be absent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_emissor_nf
        {
            get
            {
                return _codi_emissor_nf;
            }
            set
            {
                // This guard stops a same-value assignment from raising key notifications,
                // including the factory writing 0 over a fresh instance's 0.
                if (_codi_emissor_nf != value)
                {
                    ReportPropertyChanging("codi_emissor_nf");
                    _codi_emissor_nf = StructuralObject.SetValidValue(value, "codi_emissor_nf");
                    ReportPropertyChanged("codi_emissor_nf");
                }
            }
        }
        private global::System.Int16 _codi_emissor_nf;
    
        /// <summary>
        /// Because the column is nullable, an emitter can exist without a codi_empresa, and null
        /// passes straight through SetValidValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// The nume_serie_* columns are strings, not numbers, so a series written as "001" keeps
        /// its leading zeros.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfe
        {
            get
            {
                return _nume_serie_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_serie_nfe");
                // Passing true lets the series be null, in line with IsNullable=true on the
                // mapping.
                _nume_serie_nfe = StructuralObject.SetValidValue(value, true, "nume_serie_nfe");
                ReportPropertyChanged("nume_serie_nfe");
            }
        }
        private global::System.String _nume_serie_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfce
        {
            get
            {
                return _nume_serie_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_serie_nfce");
                _nume_serie_nfce = StructuralObject.SetValidValue(value, true, "nume_serie_nfce");
                ReportPropertyChanged("nume_serie_nfce");
            }
        }
        private global::System.String _nume_serie_nfce;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_mdfe
        {
            get
            {
                return _nume_serie_mdfe;
            }
            set
            {
                ReportPropertyChanging("nume_serie_mdfe");
                _nume_serie_mdfe = StructuralObject.SetValidValue(value, true, "nume_serie_mdfe");
                ReportPropertyChanged("nume_serie_mdfe");
            }
        }
        private global::System.String _nume_serie_mdfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_cte
        {
            get
            {
                return _nume_serie_cte;
            }
            set
            {
                ReportPropertyChanging("nume_serie_cte");
                _nume_serie_cte = StructuralObject.SetValidValue(value, true, "nume_serie_cte");
                ReportPropertyChanged("nume_serie_cte");
            }
        }
        private global::System.String _nume_serie_cte;
    
        /// <summary>
        /// A signed byte holds only -128 to 127, so a value such as 200 cannot be assigned to this
        /// property without overflow.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_id_token_nfce
        {
            get
            {
                return _nume_id_token_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_id_token_nfce");
                _nume_id_token_nfce = StructuralObject.SetValidValue(value, "nume_id_token_nfce");
                ReportPropertyChanged("nume_id_token_nfce");
            }
        }
        private Nullable<global::System.SByte> _nume_id_token_nfce;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String text_token_nfce
        {
            get
            {
                return _text_token_nfce;
            }
            set
            {
                // The value is independent of nume_id_token_nfce, so either one can be set or left
                // null without the other.
                ReportPropertyChanging("text_token_nfce");
                _text_token_nfce = StructuralObject.SetValidValue(value, true, "text_token_nfce");
                ReportPropertyChanged("text_token_nfce");
            }
        }
        private global::System.String _text_token_nfce;
    
        /// <summary>
        /// No link to data_validade_certificado_digital is enforced, so a name can be stored with a
        /// null date and the other way round.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nome_certificado_digital
        {
            get
            {
                return _nome_certificado_digital;
            }
            set
            {
                ReportPropertyChanging("nome_certificado_digital");
                _nome_certificado_digital = StructuralObject.SetValidValue(value, true, "nome_certificado_digital");
                ReportPropertyChanged("nome_certificado_digital");
            }
        }
        private global::System.String _nome_certificado_digital;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc
        {
            get
            {
                return _nume_rntrc;
            }
            set
            {
                ReportPropertyChanging("nume_rntrc");
                _nume_rntrc = StructuralObject.SetValidValue(value, true, "nume_rntrc");
                ReportPropertyChanged("nume_rntrc");
            }
        }
        private global::System.String _nume_rntrc;
    
        /// <summary>
        /// Unlike nume_proximo_mdfe and nume_proximo_cte, nume_proxima_nfe and nume_proxima_nfce
        /// are nullable Int32, so they may be null and the factory does not ask for them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_proxima_nfe
        {
            get
            {
                return _nume_proxima_nfe;
            }
            set
            {
                // The setter only stores the number and never increments it. Whatever advances the
                // counter must read it, say 41, and write 42, and that write raises the usual
                // notifications.
                ReportPropertyChanging("nume_proxima_nfe");
                _nume_proxima_nfe = StructuralObject.SetValidValue(value, "nume_proxima_nfe");
                ReportPropertyChanged("nume_proxima_nfe");
            }
        }
        private Nullable<global::System.Int32> _nume_proxima_nfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_proxima_nfce
        {
            get
            {
                return _nume_proxima_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_proxima_nfce");
                _nume_proxima_nfce = StructuralObject.SetValidValue(value, "nume_proxima_nfce");
                ReportPropertyChanged("nume_proxima_nfce");
            }
        }
        private Nullable<global::System.Int32> _nume_proxima_nfce;
    
        /// <summary>
        /// IsNullable=false on an Int32 means the column always has a value, which is 0 on a new
        /// object unless the factory or this setter supplies another.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_mdfe
        {
            get
            {
                return _nume_proximo_mdfe;
            }
            set
            {
                // There is no equality guard, so writing the counter's current value back still
                // reports a change for this column.
                ReportPropertyChanging("nume_proximo_mdfe");
                _nume_proximo_mdfe = StructuralObject.SetValidValue(value, "nume_proximo_mdfe");
                ReportPropertyChanged("nume_proximo_mdfe");
            }
        }
        private global::System.Int32 _nume_proximo_mdfe;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_cte
        {
            get
            {
                return _nume_proximo_cte;
            }
            set
            {
                ReportPropertyChanging("nume_proximo_cte");
                _nume_proximo_cte = StructuralObject.SetValidValue(value, "nume_proximo_cte");
                ReportPropertyChanged("nume_proximo_cte");
            }
        }
        private global::System.Int32 _nume_proximo_cte;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_contribuinte
        {
            get
            {
                return _info_adicionais_contribuinte;
            }
            set
            {
                // The info_adicionais_* texts accept null, and this setter puts no limit on their
                // length.
                ReportPropertyChanging("info_adicionais_contribuinte");
                _info_adicionais_contribuinte = StructuralObject.SetValidValue(value, true, "info_adicionais_contribuinte");
                ReportPropertyChanged("info_adicionais_contribuinte");
            }
        }
        private global::System.String _info_adicionais_contribuinte;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_fisco
        {
            get
            {
                return _info_adicionais_fisco;
            }
            set
            {
                ReportPropertyChanging("info_adicionais_fisco");
                _info_adicionais_fisco = StructuralObject.SetValidValue(value, true, "info_adicionais_fisco");
                ReportPropertyChanged("info_adicionais_fisco");
            }
        }
        private global::System.String _info_adicionais_fisco;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_nfce
        {
            get
            {
                return _info_adicionais_nfce;
            }
            set
            {
                ReportPropertyChanging("info_adicionais_nfce");
                _info_adicionais_nfce = StructuralObject.SetValidValue(value, true, "info_adicionais_nfce");
                ReportPropertyChanged("info_adicionais_nfce");
            }
        }
        private global::System.String _info_adicionais_nfce;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nome_porta_impressora_nfce
        {
            get
            {
                return _nome_porta_impressora_nfce;
            }
            set
            {
                // The printer port and model are stored as whatever strings the caller supplies;
                // nothing here checks them against available devices.
                ReportPropertyChanging("nome_porta_impressora_nfce");
                _nome_porta_impressora_nfce = StructuralObject.SetValidValue(value, true, "nome_porta_impressora_nfce");
                ReportPropertyChanged("nome_porta_impressora_nfce");
            }
        }
        private global::System.String _nome_porta_impressora_nfce;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nome_modelo_impressora
        {
            get
            {
                return _nome_modelo_impressora;
            }
            set
            {
                ReportPropertyChanging("nome_modelo_impressora");
                _nome_modelo_impressora = StructuralObject.SetValidValue(value, true, "nome_modelo_impressora");
                ReportPropertyChanged("nome_modelo_impressora");
            }
        }
        private global::System.String _nome_modelo_impressora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_validade_certificado_digital
        {
            get
            {
                return _data_validade_certificado_digital;
            }
            set
            {
                // Null means no date is stored, and the setter never compares the value with the
                // current time.
                ReportPropertyChanging("data_validade_certificado_digital");
                _data_validade_certificado_digital = StructuralObject.SetValidValue(value, "data_validade_certificado_digital");
                ReportPropertyChanged("data_validade_certificado_digital");
            }
        }
        private Nullable<global::System.DateTime> _data_validade_certificado_digital;

        #endregion

    }
}
