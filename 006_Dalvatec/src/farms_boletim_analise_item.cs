/*
 * Stores one line of a seed analysis report as an Entity Framework EntityObject. It holds its own
 * short key, a nullable codi_boletim_analise of the same Int16 type as the farms_boletim_analise
 * key, a nume_amostra_laboratorio string, a nullable lot code and a nullable sbyte
 * perc_germinacao_lote. The factory sets only the key. Setters notify the change tracker around
 * each write, and the key setter does so only when the value differs.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_boletim_analise_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_boletim_analise_item : EntityObject
    {
        /// <summary>
        /// Only the key is required, so all four other members start null.
        /// </summary>
        public static farms_boletim_analise_item Createfarms_boletim_analise_item(global::System.Int16 codi_boletim_analise_item)
        {
            farms_boletim_analise_item farms_boletim_analise_item = new farms_boletim_analise_item();
            farms_boletim_analise_item.codi_boletim_analise_item = codi_boletim_analise_item;
            return farms_boletim_analise_item;
        }
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_boletim_analise_item
        {
            get
            {
                return _codi_boletim_analise_item;
            }
            set
            {
                // Equal values skip both notifications, so re-assigning the current key does
                // nothing to tracking.
                if (_codi_boletim_analise_item != value)
                {
                    this.ReportPropertyChanging("codi_boletim_analise_item");
                    _codi_boletim_analise_item = StructuralObject.SetValidValue(value, "codi_boletim_analise_item");
                    this.ReportPropertyChanged("codi_boletim_analise_item");
                }
            }
        }
        /// <summary>
        /// Int16 key that stands apart from codi_boletim_analise: a line is identified by this
        /// value alone, not by its header plus a position.
        /// </summary>
        private global::System.Int16 _codi_boletim_analise_item;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_boletim_analise
        {
            get
            {
                return _codi_boletim_analise;
            }
            set
            {
                // Reports on every assignment. Null leaves the line with no header code, and
                // nothing here checks that a matching farms_boletim_analise exists.
                this.ReportPropertyChanging("codi_boletim_analise");
                _codi_boletim_analise = StructuralObject.SetValidValue(value, "codi_boletim_analise");
                this.ReportPropertyChanged("codi_boletim_analise");
            }
        }
        private Nullable<global::System.Int16> _codi_boletim_analise;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_amostra_laboratorio
        {
            get
            {
                return _nume_amostra_laboratorio;
            }
            set
            {
                this.ReportPropertyChanging("nume_amostra_laboratorio");
                // Text, with null allowed by the true argument; stored unchecked.
                _nume_amostra_laboratorio = StructuralObject.SetValidValue(value, true, "nume_amostra_laboratorio");
                this.ReportPropertyChanged("nume_amostra_laboratorio");
            }
        }
        private string _nume_amostra_laboratorio;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_lote_semente
        {
            get
            {
                return _codi_lote_semente;
            }
            set
            {
                // Nullable short held by value; no navigation property in this class resolves it.
                this.ReportPropertyChanging("codi_lote_semente");
                _codi_lote_semente = StructuralObject.SetValidValue(value, "codi_lote_semente");
                this.ReportPropertyChanged("codi_lote_semente");
            }
        }
        private Nullable<global::System.Int16> _codi_lote_semente;
    
        /// <summary>
        /// No Initial Value
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> perc_germinacao_lote
        {
            get
            {
                return _perc_germinacao_lote;
            }
            set
            {
                // SByte range is -128 to 127, so 0 to 100 fits, but nothing here rejects negatives
                // or 101 to 127. An unchecked (sbyte)150 from a caller arrives as -106.
                this.ReportPropertyChanging("perc_germinacao_lote");
                _perc_germinacao_lote = StructuralObject.SetValidValue(value, "perc_germinacao_lote");
                this.ReportPropertyChanged("perc_germinacao_lote");
            }
        }
        private Nullable<global::System.SByte> _perc_germinacao_lote;
    }
}
