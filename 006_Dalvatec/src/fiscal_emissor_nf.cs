/*
 * Entity Framework entity object for the fiscal_emissor_nf type of the DalvatecModelo model. It is
 * keyed by a 16-bit integer and carries per-record settings: series strings, next-number counters,
 * a token id and text, certificate and printer details, and additional-information texts. The
 * counters nume_proximo_mdfe and nume_proximo_cte are non-nullable, so the factory takes them with
 * the key, while nume_proxima_nfe and nume_proxima_nfce are nullable. Nothing in this class
 * increments a counter or checks one value against another; every value is stored as assigned.
 * Each non-key setter follows the same hook, notify, write, notify, hook sequence.
 */
namespace Dalvatec
{
    using System;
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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_emissor_nf")]
    public partial class fiscal_emissor_nf : EntityObject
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
            // For example, Createfiscal_emissor_nf(1, 100, 50) gives codi_emissor_nf 1,
            // nume_proximo_mdfe 100 and nume_proximo_cte 50, while both nullable counters, every
            // series string and all other fields remain null. Each value goes through its property
            // setter, so notifications run.
            fiscal_emissor_nf fiscal_emissor_nf = new fiscal_emissor_nf();
            fiscal_emissor_nf.codi_emissor_nf = codi_emissor_nf;
            fiscal_emissor_nf.nume_proximo_mdfe = nume_proximo_mdfe;
            fiscal_emissor_nf.nume_proximo_cte = nume_proximo_cte;
            return fiscal_emissor_nf;
        }

        #endregion

        #region Simple Properties
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_emissor_nf
        {
            get
            {
                return _codi_emissor_nf;
            }
            set
            {
                // The key is an Int16, so keys run up to 32767. The guard skips the notifications
                // when the same key is assigned again; for example, a fresh object at 0 given 0
                // stays silent.
                if (_codi_emissor_nf != value)
                {
                    ReportPropertyChanging("codi_emissor_nf");
                    // SetValidValue returns the Int16 unchanged. The name string must match the
                    // property, because the change tracker identifies the member by it.
                    _codi_emissor_nf = StructuralObject.SetValidValue(value, "codi_emissor_nf");
                    ReportPropertyChanged("codi_emissor_nf");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it holds 0 until the factory or setter writes it.
        /// </summary>
        private global::System.Int16 _codi_emissor_nf;
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // A nullable Int16, the same width as the key here. Null is accepted, and nothing
                // in the setter checks what the number refers to.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfe
        {
            get
            {
                return _nume_serie_nfe;
            }
            set
            {
                Onnume_serie_nfeChanging(value);
                ReportPropertyChanging("nume_serie_nfe");
                // The series values are strings, so leading zeros survive. The true argument means
                // null is accepted rather than rejected.
                _nume_serie_nfe = StructuralObject.SetValidValue(value, true, "nume_serie_nfe");
                ReportPropertyChanged("nume_serie_nfe");
                Onnume_serie_nfeChanged();
            }
        }
        private global::System.String _nume_serie_nfe;
        partial void Onnume_serie_nfeChanging(global::System.String value);
        partial void Onnume_serie_nfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfce
        {
            get
            {
                return _nume_serie_nfce;
            }
            set
            {
                Onnume_serie_nfceChanging(value);
                ReportPropertyChanging("nume_serie_nfce");
                // Each series property is separate: setting nume_serie_nfce does not touch
                // nume_serie_nfe, nume_serie_mdfe or nume_serie_cte.
                _nume_serie_nfce = StructuralObject.SetValidValue(value, true, "nume_serie_nfce");
                ReportPropertyChanged("nume_serie_nfce");
                Onnume_serie_nfceChanged();
            }
        }
        private global::System.String _nume_serie_nfce;
        partial void Onnume_serie_nfceChanging(global::System.String value);
        partial void Onnume_serie_nfceChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_mdfe
        {
            get
            {
                return _nume_serie_mdfe;
            }
            set
            {
                Onnume_serie_mdfeChanging(value);
                ReportPropertyChanging("nume_serie_mdfe");
                // Like every non-key setter here, this has no equality check, so assigning the
                // current series again still fires both hooks and both notifications.
                _nume_serie_mdfe = StructuralObject.SetValidValue(value, true, "nume_serie_mdfe");
                ReportPropertyChanged("nume_serie_mdfe");
                Onnume_serie_mdfeChanged();
            }
        }
        private global::System.String _nume_serie_mdfe;
        partial void Onnume_serie_mdfeChanging(global::System.String value);
        partial void Onnume_serie_mdfeChanged();

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_cte
        {
            get
            {
                return _nume_serie_cte;
            }
            set
            {
                Onnume_serie_cteChanging(value);
                ReportPropertyChanging("nume_serie_cte");
                // The Changing hook sees the new series while _nume_serie_cte still holds the old
                // one; the Changed hook runs after the store.
                _nume_serie_cte = StructuralObject.SetValidValue(value, true, "nume_serie_cte");
                ReportPropertyChanged("nume_serie_cte");
                Onnume_serie_cteChanged();
            }
        }
        private global::System.String _nume_serie_cte;
        partial void Onnume_serie_cteChanging(global::System.String value);
        partial void Onnume_serie_cteChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> nume_id_token_nfce
        {
            get
            {
                return _nume_id_token_nfce;
            }
            set
            {
                Onnume_id_token_nfceChanging(value);
                ReportPropertyChanging("nume_id_token_nfce");
                // SByte limits this to the range -128 to 127. An int outside that range must be
                // cast, and an unchecked cast wraps; for example, 200 becomes -56.
                _nume_id_token_nfce = StructuralObject.SetValidValue(value, "nume_id_token_nfce");
                ReportPropertyChanged("nume_id_token_nfce");
                Onnume_id_token_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.SByte> _nume_id_token_nfce;
        partial void Onnume_id_token_nfceChanging(global::System.Nullable<global::System.SByte> value);
        partial void Onnume_id_token_nfceChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String text_token_nfce
        {
            get
            {
                return _text_token_nfce;
            }
            set
            {
                Ontext_token_nfceChanging(value);
                ReportPropertyChanging("text_token_nfce");
                // The token text is stored verbatim and is set independently of
                // nume_id_token_nfce, so this class does not keep the two consistent; that is up
                // to whoever assigns them.
                _text_token_nfce = StructuralObject.SetValidValue(value, true, "text_token_nfce");
                ReportPropertyChanged("text_token_nfce");
                Ontext_token_nfceChanged();
            }
        }
        private global::System.String _text_token_nfce;
        partial void Ontext_token_nfceChanging(global::System.String value);
        partial void Ontext_token_nfceChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_certificado_digital
        {
            get
            {
                return _nome_certificado_digital;
            }
            set
            {
                Onnome_certificado_digitalChanging(value);
                ReportPropertyChanging("nome_certificado_digital");
                // Holds only a name string. The expiry is stored separately in
                // data_validade_certificado_digital, and neither setter updates the other.
                _nome_certificado_digital = StructuralObject.SetValidValue(value, true, "nome_certificado_digital");
                ReportPropertyChanged("nome_certificado_digital");
                Onnome_certificado_digitalChanged();
            }
        }
        private global::System.String _nome_certificado_digital;
        partial void Onnome_certificado_digitalChanging(global::System.String value);
        partial void Onnome_certificado_digitalChanged();

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc
        {
            get
            {
                return _nume_rntrc;
            }
            set
            {
                Onnume_rntrcChanging(value);
                ReportPropertyChanging("nume_rntrc");
                // Kept as text with no format or length check in this setter, so digits keep any
                // leading zeros; null is allowed.
                _nume_rntrc = StructuralObject.SetValidValue(value, true, "nume_rntrc");
                ReportPropertyChanged("nume_rntrc");
                Onnume_rntrcChanged();
            }
        }
        private global::System.String _nume_rntrc;
        partial void Onnume_rntrcChanging(global::System.String value);
        partial void Onnume_rntrcChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_proxima_nfe
        {
            get
            {
                return _nume_proxima_nfe;
            }
            set
            {
                Onnume_proxima_nfeChanging(value);
                ReportPropertyChanging("nume_proxima_nfe");
                // Nullable counter: null means no number has been assigned, which is distinct from
                // 0. Nothing here increments it, so moving from 41 to 42 takes an explicit
                // assignment of 42.
                _nume_proxima_nfe = StructuralObject.SetValidValue(value, "nume_proxima_nfe");
                ReportPropertyChanged("nume_proxima_nfe");
                Onnume_proxima_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_proxima_nfe;
        partial void Onnume_proxima_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_proxima_nfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_proxima_nfce
        {
            get
            {
                return _nume_proxima_nfce;
            }
            set
            {
                Onnume_proxima_nfceChanging(value);
                ReportPropertyChanging("nume_proxima_nfce");
                // Stored exactly as given. There is no check that it exceeds the previous value,
                // so a smaller number overwrites a larger one silently.
                _nume_proxima_nfce = StructuralObject.SetValidValue(value, "nume_proxima_nfce");
                ReportPropertyChanged("nume_proxima_nfce");
                Onnume_proxima_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_proxima_nfce;
        /// <summary>
        /// Partial hooks for this counter. An implementing part can inspect the incoming value in
        /// the Changing hook, since the field still holds the old one at that point; when no part
        /// implements them, the calls are removed.
        /// </summary>
        partial void Onnume_proxima_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_proxima_nfceChanged();

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_mdfe
        {
            get
            {
                return _nume_proximo_mdfe;
            }
            set
            {
                // Unlike nume_proxima_nfe and nume_proxima_nfce, this counter is non-nullable. It
                // starts at whatever value the factory was given, or at 0 for an instance made
                // with new.
                Onnume_proximo_mdfeChanging(value);
                ReportPropertyChanging("nume_proximo_mdfe");
                // For an Int32, SetValidValue returns the value unchanged, with no overflow, sign
                // or ordering check.
                _nume_proximo_mdfe = StructuralObject.SetValidValue(value, "nume_proximo_mdfe");
                ReportPropertyChanged("nume_proximo_mdfe");
                Onnume_proximo_mdfeChanged();
            }
        }
        private global::System.Int32 _nume_proximo_mdfe;
        partial void Onnume_proximo_mdfeChanging(global::System.Int32 value);
        partial void Onnume_proximo_mdfeChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_cte
        {
            get
            {
                return _nume_proximo_cte;
            }
            set
            {
                Onnume_proximo_cteChanging(value);
                ReportPropertyChanging("nume_proximo_cte");
                // The same rules apply as for nume_proximo_mdfe: it is required, never null, and
                // stored as assigned. The two counters are independent of each other and of the
                // series strings.
                _nume_proximo_cte = StructuralObject.SetValidValue(value, "nume_proximo_cte");
                ReportPropertyChanged("nume_proximo_cte");
                Onnume_proximo_cteChanged();
            }
        }
        private global::System.Int32 _nume_proximo_cte;
        partial void Onnume_proximo_cteChanging(global::System.Int32 value);
        partial void Onnume_proximo_cteChanged();

        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_contribuinte
        {
            get
            {
                return _info_adicionais_contribuinte;
            }
            set
            {
                Oninfo_adicionais_contribuinteChanging(value);
                ReportPropertyChanging("info_adicionais_contribuinte");
                // Free text, with null allowed through the true argument; this setter applies no
                // length limit.
                _info_adicionais_contribuinte = StructuralObject.SetValidValue(value, true, "info_adicionais_contribuinte");
                ReportPropertyChanged("info_adicionais_contribuinte");
                Oninfo_adicionais_contribuinteChanged();
            }
        }
        private global::System.String _info_adicionais_contribuinte;
        partial void Oninfo_adicionais_contribuinteChanging(global::System.String value);
        partial void Oninfo_adicionais_contribuinteChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_fisco
        {
            get
            {
                return _info_adicionais_fisco;
            }
            set
            {
                Oninfo_adicionais_fiscoChanging(value);
                ReportPropertyChanging("info_adicionais_fisco");
                // Separate from info_adicionais_contribuinte and info_adicionais_nfce; setting one
                // of these three texts leaves the others unchanged.
                _info_adicionais_fisco = StructuralObject.SetValidValue(value, true, "info_adicionais_fisco");
                ReportPropertyChanged("info_adicionais_fisco");
                Oninfo_adicionais_fiscoChanged();
            }
        }
        private global::System.String _info_adicionais_fisco;
        partial void Oninfo_adicionais_fiscoChanging(global::System.String value);
        partial void Oninfo_adicionais_fiscoChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_nfce
        {
            get
            {
                return _info_adicionais_nfce;
            }
            set
            {
                Oninfo_adicionais_nfceChanging(value);
                ReportPropertyChanging("info_adicionais_nfce");
                // Reassigning identical text still raises both notifications, because non-key
                // setters compare nothing before writing.
                _info_adicionais_nfce = StructuralObject.SetValidValue(value, true, "info_adicionais_nfce");
                ReportPropertyChanged("info_adicionais_nfce");
                Oninfo_adicionais_nfceChanged();
            }
        }
        private global::System.String _info_adicionais_nfce;
        partial void Oninfo_adicionais_nfceChanging(global::System.String value);
        partial void Oninfo_adicionais_nfceChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_porta_impressora_nfce
        {
            get
            {
                return _nome_porta_impressora_nfce;
            }
            set
            {
                Onnome_porta_impressora_nfceChanging(value);
                ReportPropertyChanging("nome_porta_impressora_nfce");
                // The port is stored as a plain string and is not validated or opened here; null
                // is allowed.
                _nome_porta_impressora_nfce = StructuralObject.SetValidValue(value, true, "nome_porta_impressora_nfce");
                ReportPropertyChanged("nome_porta_impressora_nfce");
                Onnome_porta_impressora_nfceChanged();
            }
        }
        private global::System.String _nome_porta_impressora_nfce;
        partial void Onnome_porta_impressora_nfceChanging(global::System.String value);
        partial void Onnome_porta_impressora_nfceChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_modelo_impressora
        {
            get
            {
                return _nome_modelo_impressora;
            }
            set
            {
                Onnome_modelo_impressoraChanging(value);
                ReportPropertyChanging("nome_modelo_impressora");
                // The model name is free text with null allowed. It is independent of
                // nome_porta_impressora_nfce, so both must be set separately.
                _nome_modelo_impressora = StructuralObject.SetValidValue(value, true, "nome_modelo_impressora");
                ReportPropertyChanged("nome_modelo_impressora");
                Onnome_modelo_impressoraChanged();
            }
        }
        private global::System.String _nome_modelo_impressora;
        partial void Onnome_modelo_impressoraChanging(global::System.String value);
        partial void Onnome_modelo_impressoraChanged();
    
        /// <summary>
        /// No Metadoc available
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_validade_certificado_digital
        {
            get
            {
                return _data_validade_certificado_digital;
            }
            set
            {
                Ondata_validade_certificado_digitalChanging(value);
                ReportPropertyChanging("data_validade_certificado_digital");
                // Nullable DateTime: null when no date is recorded. The class only stores the
                // value and never compares it with the current time, so any expiry check has to be
                // made by the code that reads it.
                _data_validade_certificado_digital = StructuralObject.SetValidValue(value, "data_validade_certificado_digital");
                ReportPropertyChanged("data_validade_certificado_digital");
                Ondata_validade_certificado_digitalChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_validade_certificado_digital;
        /// <summary>
        /// Last pair of partial hooks in the class. As with the others, the language drops them and
        /// their calls when no part implements them.
        /// </summary>
        partial void Ondata_validade_certificado_digitalChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_validade_certificado_digitalChanged();

        #endregion

    }
    
}
