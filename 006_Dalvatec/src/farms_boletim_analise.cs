/*
 * Stores one seed analysis report header as an Entity Framework EntityObject. It holds a short
 * key, two strings, three nullable short codes, three nullable dates and a nullable sbyte day
 * count. Only the key is required, so the factory sets it alone and everything else starts null.
 * Setters notify the change tracker before and after each write, and the key setter does so only
 * on a real change. Nothing here computes one field from another; the day count and the dates are
 * stored independently.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// With this entity it is possible to record the seed analysis Report
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_boletim_analise")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_boletim_analise : EntityObject
    {
        /// <summary>
        /// Sets only the key, since all other members are nullable. Createfarms_boletim_analise(5)
        /// yields key 5 and null in the other nine members.
        /// </summary>
        public static farms_boletim_analise Createfarms_boletim_analise(global::System.Int16 codi_boletim_analise)
        {
            farms_boletim_analise farms_boletim_analise = new farms_boletim_analise();
            farms_boletim_analise.codi_boletim_analise = codi_boletim_analise;
            return farms_boletim_analise;
        }
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_boletim_analise
        {
            get
            {
                return _codi_boletim_analise;
            }
            set
            {
                // Compares first, so re-assigning the same key fires no notification; a different
                // key goes through the full report sequence.
                if (_codi_boletim_analise != value)
                {
                    this.ReportPropertyChanging("codi_boletim_analise");
                    _codi_boletim_analise = StructuralObject.SetValidValue(value, "codi_boletim_analise");
                    this.ReportPropertyChanged("codi_boletim_analise");
                }
            }
        }
        /// <summary>
        /// Int16 key, limited to -32768 through 32767; farms_boletim_analise_item stores the same
        /// type in its codi_boletim_analise.
        /// </summary>
        private global::System.Int16 _codi_boletim_analise;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_boletim_analise
        {
            get
            {
                return _nume_boletim_analise;
            }
            set
            {
                this.ReportPropertyChanging("nume_boletim_analise");
                // Held as text, so any characters, including leading zeros, are kept as given;
                // null is allowed by the true argument.
                _nume_boletim_analise = StructuralObject.SetValidValue(value, true, "nume_boletim_analise");
                this.ReportPropertyChanged("nume_boletim_analise");
            }
        }
        private string _nume_boletim_analise;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string data_validade_boletim_analise
        {
            get
            {
                return _data_validade_boletim_analise;
            }
            set
            {
                this.ReportPropertyChanging("data_validade_boletim_analise");
                // This member is a string, not a DateTime, so assignment does no date parsing and
                // any text is stored, even one that is not a date. Comparing or sorting it
                // therefore works on characters, not on calendar order.
                _data_validade_boletim_analise = StructuralObject.SetValidValue(value, true, "data_validade_boletim_analise");
                this.ReportPropertyChanged("data_validade_boletim_analise");
            }
        }
        private string _data_validade_boletim_analise;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                // Nullable short held by value; no navigation property in this class links it to
                // another entity.
                this.ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_variedade
        {
            get
            {
                return _codi_variedade;
            }
            set
            {
                // Same nullable short pattern; null is stored as given and every assignment
                // reports a change.
                this.ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                this.ReportPropertyChanged("codi_variedade");
            }
        }
        private Nullable<global::System.Int16> _codi_variedade;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_categoria_semente
        {
            get
            {
                return _codi_categoria_semente;
            }
            set
            {
                // Same Int16 type as the farms_categoria_semente key, so the two can be matched by
                // value, but this class declares no navigation to that entity.
                this.ReportPropertyChanging("codi_categoria_semente");
                _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                this.ReportPropertyChanged("codi_categoria_semente");
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_semente;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_amostragem
        {
            get
            {
                return _data_amostragem;
            }
            set
            {
                // Nullable DateTime where null means no date is stored; no order against
                // data_recebimento_amostra or data_conclusao_tg is enforced.
                this.ReportPropertyChanging("data_amostragem");
                _data_amostragem = StructuralObject.SetValidValue(value, "data_amostragem");
                this.ReportPropertyChanged("data_amostragem");
            }
        }
        private Nullable<global::System.DateTime> _data_amostragem;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento_amostra
        {
            get
            {
                return _data_recebimento_amostra;
            }
            set
            {
                // Stored independently of data_amostragem, so a receipt date earlier than the
                // sampling date is accepted.
                this.ReportPropertyChanging("data_recebimento_amostra");
                _data_recebimento_amostra = StructuralObject.SetValidValue(value, "data_recebimento_amostra");
                this.ReportPropertyChanged("data_recebimento_amostra");
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento_amostra;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_conclusao_tg
        {
            get
            {
                return _data_conclusao_tg;
            }
            set
            {
                // No code here derives dias_duracao_tg from this date or the reverse; each must be
                // set by the caller.
                this.ReportPropertyChanging("data_conclusao_tg");
                _data_conclusao_tg = StructuralObject.SetValidValue(value, "data_conclusao_tg");
                this.ReportPropertyChanged("data_conclusao_tg");
            }
        }
        private Nullable<global::System.DateTime> _data_conclusao_tg;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> dias_duracao_tg
        {
            get
            {
                return _dias_duracao_tg;
            }
            set
            {
                // SByte holds only -128 to 127, so callers converting a larger count must check
                // its range first: an unchecked (sbyte)200 becomes -56.
                this.ReportPropertyChanging("dias_duracao_tg");
                _dias_duracao_tg = StructuralObject.SetValidValue(value, "dias_duracao_tg");
                this.ReportPropertyChanged("dias_duracao_tg");
            }
        }
        private Nullable<global::System.SByte> _dias_duracao_tg;
    }
}
