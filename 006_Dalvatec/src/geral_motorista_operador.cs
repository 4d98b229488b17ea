/*
 * Maps the model entity geral_motorista_operador, with a short key, a name, a start and an end
 * date, and a note; every column except the key is nullable. The factory assigns only the key.
 * Each setter notifies Changing, stores the value through StructuralObject.SetValidValue, then
 * notifies Changed. Only the key setter skips all of this when the new value equals the current
 * one.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_motorista_operador")]
    public class geral_motorista_operador : EntityObject
    {
        /// <summary>
        /// Returns an instance with just the key set; both dates and both strings stay null until
        /// assigned.
        /// </summary>
        public static geral_motorista_operador Creategeral_motorista_operador(short codi_motorista_operador)
        {
            geral_motorista_operador geral_motorista_operador = new geral_motorista_operador();
            geral_motorista_operador.codi_motorista_operador = codi_motorista_operador;
            return geral_motorista_operador;
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                // Reassigning the same key skips both notifications; any other value in the short
                // range is stored.
                if (_codi_motorista_operador != value)
                {
                    ReportPropertyChanging("codi_motorista_operador");
                    _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                    ReportPropertyChanged("codi_motorista_operador");
                }
            }
        }
        private short _codi_motorista_operador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_motorista_operador
        {
            get
            {
                return _nome_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("nome_motorista_operador");
                // The true argument allows null, and an empty string is stored as given, since
                // this setter only permits or rejects null.
                _nome_motorista_operador = StructuralObject.SetValidValue(value, true, "nome_motorista_operador");
                ReportPropertyChanged("nome_motorista_operador");
            }
        }
        private string _nome_motorista_operador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                // No check ties this date to data_inicio_atividade, so an end date one day before
                // the start, or a null end date, is stored without error.
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_motorista_operador
        {
            get
            {
                return _obse_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("obse_motorista_operador");
                // Nullable like the name; every assignment, even of identical text, reports a
                // change to the context.
                _obse_motorista_operador = StructuralObject.SetValidValue(value, true, "obse_motorista_operador");
                ReportPropertyChanged("obse_motorista_operador");
            }
        }
        private string _obse_motorista_operador;

    }
}
