/*
 * Defines the dalvatec_mato_extracao entity: a short key plus nullable strings, a decimal, a short
 * and two dates, with no links to other entities. The key setter stores and reports only when the
 * value differs. Every other setter runs in full on each assignment: partial Changing hook, change
 * report, SetValidValue, change report again, then the partial Changed hook. The two report calls
 * raise PropertyChanging and PropertyChanged and let an attached context mark the property as
 * modified. Properties do not depend on one another, so they may be set in any order.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_mato_extracao")]
    public partial class dalvatec_mato_extracao : EntityObject
    {
        /// <summary>
        /// Only the key is assigned; all other values start null.
        /// </summary>
        public static dalvatec_mato_extracao Createsawer_mato_extracao(short codi_mato_extracao)
        {
            dalvatec_mato_extracao dalvatec_mato_extracao = new dalvatec_mato_extracao();
            dalvatec_mato_extracao.codi_mato_extracao = codi_mato_extracao;
            return dalvatec_mato_extracao;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_mato_extracao
        {
            get
            {
                return _codi_mato_extracao;
            }
            set
            {
                // Skips everything when the value is unchanged. Example: a key of 4 set to 4 runs
                // no hook, while 4 set to 9 runs the full sequence, which Entity Framework refuses
                // for an attached entity.
                if (_codi_mato_extracao != value)
                {
                    Oncodi_mato_extracaoChanging(value);
                    ReportPropertyChanging("codi_mato_extracao");
                    _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                    ReportPropertyChanged("codi_mato_extracao");
                    Oncodi_mato_extracaoChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until set.
        /// </summary>
        private short _codi_mato_extracao;
        partial void Oncodi_mato_extracaoChanging(short value);
        partial void Oncodi_mato_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_mato_extracao
        {
            get
            {
                return _nome_mato_extracao;
            }
            set
            {
                Onnome_mato_extracaoChanging(value);
                ReportPropertyChanging("nome_mato_extracao");
                // The true argument lets null be stored without a ConstraintException.
                _nome_mato_extracao = StructuralObject.SetValidValue(value, true, "nome_mato_extracao");
                ReportPropertyChanged("nome_mato_extracao");
                Onnome_mato_extracaoChanged();
            }
        }
        private string _nome_mato_extracao;
        partial void Onnome_mato_extracaoChanging(string value);
        partial void Onnome_mato_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_frete_metro_cubico
        {
            get
            {
                return _valo_frete_metro_cubico;
            }
            set
            {
                // Stored as given: no rounding, and no check on sign or range.
                Onvalo_frete_metro_cubicoChanging(value);
                ReportPropertyChanging("valo_frete_metro_cubico");
                _valo_frete_metro_cubico = StructuralObject.SetValidValue(value, "valo_frete_metro_cubico");
                ReportPropertyChanged("valo_frete_metro_cubico");
                Onvalo_frete_metro_cubicoChanged();
            }
        }
        private Nullable<decimal> _valo_frete_metro_cubico;
        partial void Onvalo_frete_metro_cubicoChanging(Nullable<decimal> value);
        partial void Onvalo_frete_metro_cubicoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> dist_km_mato_extracao
        {
            get
            {
                return _dist_km_mato_extracao;
            }
            set
            {
                // As a nullable short it holds null or a value from -32768 to 32767. A larger
                // number cannot be assigned without a cast, and the setter itself does no range
                // check.
                Ondist_km_mato_extracaoChanging(value);
                ReportPropertyChanging("dist_km_mato_extracao");
                _dist_km_mato_extracao = StructuralObject.SetValidValue(value, "dist_km_mato_extracao");
                ReportPropertyChanged("dist_km_mato_extracao");
                Ondist_km_mato_extracaoChanged();
            }
        }
        private Nullable<short> _dist_km_mato_extracao;
        partial void Ondist_km_mato_extracaoChanging(Nullable<short> value);
        partial void Ondist_km_mato_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string loca_mato_extracao
        {
            get
            {
                return _loca_mato_extracao;
            }
            set
            {
                Onloca_mato_extracaoChanging(value);
                ReportPropertyChanging("loca_mato_extracao");
                // Null or any text is accepted and stored unchanged.
                _loca_mato_extracao = StructuralObject.SetValidValue(value, true, "loca_mato_extracao");
                ReportPropertyChanged("loca_mato_extracao");
                Onloca_mato_extracaoChanged();
            }
        }
        private string _loca_mato_extracao;
        partial void Onloca_mato_extracaoChanging(string value);
        partial void Onloca_mato_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_extracao
        {
            get
            {
                return _data_inicio_extracao;
            }
            set
            {
                // Null clears the date; no comparison with data_final_extracao is made here.
                Ondata_inicio_extracaoChanging(value);
                ReportPropertyChanging("data_inicio_extracao");
                _data_inicio_extracao = StructuralObject.SetValidValue(value, "data_inicio_extracao");
                ReportPropertyChanged("data_inicio_extracao");
                Ondata_inicio_extracaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_extracao;
        partial void Ondata_inicio_extracaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_extracao
        {
            get
            {
                return _data_final_extracao;
            }
            set
            {
                // Set and reported on its own, so a caller may assign the two dates in either
                // order.
                Ondata_final_extracaoChanging(value);
                ReportPropertyChanging("data_final_extracao");
                _data_final_extracao = StructuralObject.SetValidValue(value, "data_final_extracao");
                ReportPropertyChanged("data_final_extracao");
                Ondata_final_extracaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_extracao;
        partial void Ondata_final_extracaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_mato_extracao
        {
            get
            {
                return _obse_mato_extracao;
            }
            set
            {
                Onobse_mato_extracaoChanging(value);
                ReportPropertyChanging("obse_mato_extracao");
                // Even the same text assigned again runs both hooks and reports a change.
                _obse_mato_extracao = StructuralObject.SetValidValue(value, true, "obse_mato_extracao");
                ReportPropertyChanged("obse_mato_extracao");
                Onobse_mato_extracaoChanged();
            }
        }
        private string _obse_mato_extracao;
        partial void Onobse_mato_extracaoChanging(string value);
        partial void Onobse_mato_extracaoChanged();
    }
}
