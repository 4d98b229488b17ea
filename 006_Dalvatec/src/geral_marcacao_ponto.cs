/*
 * Maps the model entity geral_marcacao_ponto: an int key, an optional short employee code, a date,
 * four optional time-of-day values and a free-text note. The factory sets only the key, so every
 * other column starts null. The key setter skips notifications when the value is unchanged, while
 * every other setter always reports Changing, writes through StructuralObject.SetValidValue, then
 * reports Changed. No setter relates the four times to each other or to the date, so their order
 * and any gaps between them are left to callers.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Serializable and IsReference=true let instances pass through binary or data-contract
    /// serialization; the latter keeps a shared reference in an object graph as one instance.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_marcacao_ponto")]
    public class geral_marcacao_ponto : EntityObject
    {
        /// <summary>
        /// Only the int key is set, so a new record has a null employee code, date, times and note,
        /// all of which the model allows.
        /// </summary>
        public static geral_marcacao_ponto Creategeral_marcacao_ponto(int codi_marcacao_ponto)
        {
            geral_marcacao_ponto geral_marcacao_ponto = new geral_marcacao_ponto();
            geral_marcacao_ponto.codi_marcacao_ponto = codi_marcacao_ponto;
            return geral_marcacao_ponto;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_marcacao_ponto
        {
            get
            {
                return _codi_marcacao_ponto;
            }
            set
            {
                // Writing the same key again leaves tracking untouched; ReportPropertyChanging
                // must come before the field write so the original value is recorded.
                if (_codi_marcacao_ponto != value)
                {
                    ReportPropertyChanging("codi_marcacao_ponto");
                    _codi_marcacao_ponto = StructuralObject.SetValidValue(value, "codi_marcacao_ponto");
                    ReportPropertyChanged("codi_marcacao_ponto");
                }
            }
        }
        private int _codi_marcacao_ponto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<short> _codi_funcionario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_ponto
        {
            get
            {
                return _data_ponto;
            }
            set
            {
                ReportPropertyChanging("data_ponto");
                _data_ponto = StructuralObject.SetValidValue(value, "data_ponto");
                ReportPropertyChanged("data_ponto");
            }
        }
        private Nullable<global::System.DateTime> _data_ponto;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_entrada
        {
            get
            {
                return _hora_entrada;
            }
            set
            {
                // A TimeSpan is neither limited to one day nor required to be positive, and this
                // setter stores whatever value it is given.
                ReportPropertyChanging("hora_entrada");
                _hora_entrada = StructuralObject.SetValidValue(value, "hora_entrada");
                ReportPropertyChanged("hora_entrada");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_entrada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_saida_almoco
        {
            get
            {
                return _hora_saida_almoco;
            }
            set
            {
                ReportPropertyChanging("hora_saida_almoco");
                _hora_saida_almoco = StructuralObject.SetValidValue(value, "hora_saida_almoco");
                ReportPropertyChanged("hora_saida_almoco");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_saida_almoco;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_retorno_almoco
        {
            get
            {
                return _hora_retorno_almoco;
            }
            set
            {
                ReportPropertyChanging("hora_retorno_almoco");
                _hora_retorno_almoco = StructuralObject.SetValidValue(value, "hora_retorno_almoco");
                ReportPropertyChanged("hora_retorno_almoco");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_retorno_almoco;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_saida
        {
            get
            {
                return _hora_saida;
            }
            set
            {
                ReportPropertyChanging("hora_saida");
                // Nothing compares this with hora_entrada, so an exit of 07:00 against an entry of
                // 08:00 is stored without error.
                _hora_saida = StructuralObject.SetValidValue(value, "hora_saida");
                ReportPropertyChanged("hora_saida");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_saida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_marcacao
        {
            get
            {
                return _obse_marcacao;
            }
            set
            {
                ReportPropertyChanging("obse_marcacao");
                // The true argument allows a null note; with no equality guard, setting the same
                // note again still raises both notifications.
                _obse_marcacao = StructuralObject.SetValidValue(value, true, "obse_marcacao");
                ReportPropertyChanged("obse_marcacao");
            }
        }
        private string _obse_marcacao;

    }
}
