/*
 * Maps one row of fiscal_manifestacao_destinatario in the RalritorModelo conceptual model as an
 * Entity Framework EntityObject, so an ObjectContext can load, track and save it. Each property
 * keeps its value in a private backing field. Each setter wraps the write in
 * ReportPropertyChanging and ReportPropertyChanged, which lets the change tracker record the old
 * and new values. Only the key setter skips these notifications when the value is unchanged; every
 * other setter reports on each assignment. The factory method fills the two properties marked
 * non-nullable, the key and valo_nfe, and leaves the rest at their defaults.
 */
using System;
using System.Data.Objects.DataClasses;

namespace Ralritor
{
    /// <summary>
    /// With IsReference=true, the data contract serializer keeps object identity, so an instance
    /// reached twice in one graph is written once and later occurrences point back to it.
    /// </summary>
    [System.Serializable]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_manifestacao_destinatario")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_manifestacao_destinatario : System.Data.Objects.DataClasses.EntityObject
    {
        #region Métodos de Fábrica
    
        /// <summary>
        /// Criar um novo objeto fiscal_manifestacao_destinatario com valores de propriedade transmitidos como parâmetros.
        /// </summary>
        /// <param name="codi_manifestacao_destinatario">Valor inicial da propriedade codi_manifestacao_destinatario.</param>
        /// <param name="valo_nfe">Valor inicial da propriedade valo_nfe.</param>
        public static fiscal_manifestacao_destinatario Createfiscal_manifestacao_destinatario(int codi_manifestacao_destinatario, decimal valo_nfe)
        {
            // The new object is not yet attached to any context. Every nullable property starts as
            // null, so Createfiscal_manifestacao_destinatario(5, 120.50m) yields key 5, valo_nfe
            // 120.50 and nulls everywhere else.
            fiscal_manifestacao_destinatario fiscal_manifestacao_destinatario = new fiscal_manifestacao_destinatario();
            // This assigns through the property rather than the field, so the notifications fire.
            // Passing 0 for the key changes nothing, because the setter's equality guard sees the
            // default 0 already there.
            fiscal_manifestacao_destinatario.codi_manifestacao_destinatario = codi_manifestacao_destinatario;
            // Unlike the key setter, this setter has no equality guard. Passing 0 still raises
            // both notifications even though the field already holds 0.
            fiscal_manifestacao_destinatario.valo_nfe = valo_nfe;
            // The caller still has to add the returned entity to a context before it can be saved.
            return fiscal_manifestacao_destinatario;
        }
        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int codi_manifestacao_destinatario
        {
            // The getter returns the backing field directly, with no tracking call.
            get
            {
                return this._codi_manifestacao_destinatario;
            }
            set
            {
                // The key is the only property with this guard. For example, assigning 7 when the
                // field already holds 7 returns at once and raises no notification.
                if (this._codi_manifestacao_destinatario != value)
                {
                    // Changing must be reported before the field is overwritten, so the tracker
                    // can still read the original value. Changed follows the write.
                    this.ReportPropertyChanging("codi_manifestacao_destinatario");
                    // For a non-nullable int, SetValidValue has nothing to reject and returns the
                    // value as given.
                    this._codi_manifestacao_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_manifestacao_destinatario");
                    this.ReportPropertyChanged("codi_manifestacao_destinatario");
                }
            }
        }
        /// <summary>
        /// This field holds 0 until a setter or the materializer fills it.
        /// </summary>
        private int _codi_manifestacao_destinatario;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            // The getter returns the field as stored; null means the column had no value.
            get
            {
                return this._codi_empresa;
            }
            set
            {
                // There is no equality guard here, so assigning the current value again still
                // sends both notifications. The same holds for every non-key property below.
                this.ReportPropertyChanging("codi_empresa");
                // Nullable value types pass through SetValidValue unchanged, null included.
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string chav_nfe
        {
            get
            {
                // No trimming or conversion happens on read or write; the string is stored exactly
                // as assigned.
                return this._chav_nfe;
            }
            set
            {
                this.ReportPropertyChanging("chav_nfe");
                // The true argument declares the string nullable, so null is accepted. With false,
                // SetValidValue would throw a ConstraintException on null.
                this._chav_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "chav_nfe");
                this.ReportPropertyChanged("chav_nfe");
            }
        }
        private string _chav_nfe;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string seri_nfe
        {
            get
            {
                return this._seri_nfe;
            }
            set
            {
                this.ReportPropertyChanging("seri_nfe");
                // This follows the same nullable-string pattern as chav_nfe.
                this._seri_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "seri_nfe");
                this.ReportPropertyChanged("seri_nfe");
            }
        }
        private string _seri_nfe;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> nume_nfe
        {
            get
            {
                return this._nume_nfe;
            }
            set
            {
                this.ReportPropertyChanging("nume_nfe");
                // Null and any int value are accepted; no range check is applied beyond the type.
                this._nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
            }
        }
        private Nullable<int> _nume_nfe;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string cnpj_cpf_emitente
        {
            get
            {
                return this._cnpj_cpf_emitente;
            }
            set
            {
                this.ReportPropertyChanging("cnpj_cpf_emitente");
                // The string is stored as given; no format or length check is made here.
                this._cnpj_cpf_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cnpj_cpf_emitente");
                this.ReportPropertyChanged("cnpj_cpf_emitente");
            }
        }
        private string _cnpj_cpf_emitente;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_razao_social_emitente
        {
            get
            {
                return this._nome_razao_social_emitente;
            }
            set
            {
                this.ReportPropertyChanging("nome_razao_social_emitente");
                // This is the same nullable-string rule; null clears the value.
                this._nome_razao_social_emitente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_razao_social_emitente");
                this.ReportPropertyChanged("nome_razao_social_emitente");
            }
        }
        private string _nome_razao_social_emitente;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return this._data_emissao;
            }
            set
            {
                this.ReportPropertyChanging("data_emissao");
                // A nullable DateTime passes through unchanged. The date properties below follow
                // the same pattern and apply no ordering check between dates.
                this._data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                this.ReportPropertyChanged("data_emissao");
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inclusao
        {
            get
            {
                return this._data_inclusao;
            }
            set
            {
                this.ReportPropertyChanging("data_inclusao");
                // Like data_emissao, this accepts null or any DateTime.
                this._data_inclusao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inclusao");
                this.ReportPropertyChanged("data_inclusao");
            }
        }
        private Nullable<global::System.DateTime> _data_inclusao;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_manifestacao
        {
            get
            {
                return this._data_manifestacao;
            }
            set
            {
                this.ReportPropertyChanging("data_manifestacao");
                // This accepts null or any DateTime, like the other date properties.
                this._data_manifestacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_manifestacao");
                this.ReportPropertyChanged("data_manifestacao");
            }
        }
        private Nullable<global::System.DateTime> _data_manifestacao;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_nfe
        {
            get
            {
                // The getter never returns null. An entity built with new and never assigned reads
                // 0.
                return this._valo_nfe;
            }
            set
            {
                this.ReportPropertyChanging("valo_nfe");
                // valo_nfe is the only non-key property declared with IsNullable=false, which is
                // why the factory takes it as a parameter. Decimal cannot be null, so
                // SetValidValue returns it untouched.
                this._valo_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_nfe");
                this.ReportPropertyChanged("valo_nfe");
            }
        }
        /// <summary>
        /// This field holds 0 until assigned.
        /// </summary>
        private decimal _valo_nfe;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<sbyte> situ_manifestacao
        {
            get
            {
                return this._situ_manifestacao;
            }
            set
            {
                this.ReportPropertyChanging("situ_manifestacao");
                // The sbyte type limits stored values to the range -128 through 127. The setter
                // checks nothing beyond that, and null is allowed.
                this._situ_manifestacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "situ_manifestacao");
                this.ReportPropertyChanged("situ_manifestacao");
            }
        }
        private Nullable<sbyte> _situ_manifestacao;

        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string just_recusa
        {
            get
            {
                return this._just_recusa;
            }
            set
            {
                this.ReportPropertyChanging("just_recusa");
                // The attribute on this property is spaced differently but sets the same flags as
                // the others: not a key, and nullable.
                this._just_recusa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "just_recusa");
                this.ReportPropertyChanged("just_recusa");
            }
        }
        private string _just_recusa;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_ponto_de_acesso
        {
            get
            {
                return this._nome_ponto_de_acesso;
            }
            set
            {
                this.ReportPropertyChanging("nome_ponto_de_acesso");
                // This follows the nullable-string pattern; null is accepted.
                this._nome_ponto_de_acesso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_ponto_de_acesso");
                this.ReportPropertyChanged("nome_ponto_de_acesso");
            }
        }
        private string _nome_ponto_de_acesso;
    
        /// <summary>
        /// Não há documentação de propriedade disponível.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_usuario
        {
            get
            {
                return this._nome_usuario;
            }
            set
            {
                this.ReportPropertyChanging("nome_usuario");
                // This is the last tracked property. Like the other strings, it accepts null and
                // stores the value without validation.
                this._nome_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario");
                this.ReportPropertyChanged("nome_usuario");
            }
        }
        private string _nome_usuario;

        #endregion
     
    }
}
