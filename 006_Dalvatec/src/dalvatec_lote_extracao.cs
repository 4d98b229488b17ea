/*
 * Defines the dalvatec_lote_extracao entity: a short key, two nullable strings and two nullable
 * dates. Each setter calls its partial Changing hook with the incoming value, reports the change,
 * stores the value through SetValidValue, reports again, then calls its Changed hook. Hooks with
 * no implementing part are removed by the compiler, so the calls cost nothing unless implemented
 * elsewhere. No member reads another, so properties can be set in any order.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_lote_extracao")]
    public partial class dalvatec_lote_extracao : EntityObject
    {
        /// <summary>
        /// Only the key is set; both strings and both dates stay null.
        /// </summary>
        public static dalvatec_lote_extracao Createsawer_lote_extracao(short codi_lote_extracao)
        {
            dalvatec_lote_extracao dalvatec_lote_extracao = new dalvatec_lote_extracao();
            dalvatec_lote_extracao.codi_lote_extracao = codi_lote_extracao;
            return dalvatec_lote_extracao;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_lote_extracao
        {
            get
            {
                return _codi_lote_extracao;
            }
            set
            {
                // The guard makes reassigning the same key a no-op. Example: a new instance holds
                // 0, so setting 0 runs no hooks and reports nothing, while setting 7 runs the full
                // sequence once.
                if (_codi_lote_extracao != value)
                {
                    Oncodi_lote_extracaoChanging(value);
                    ReportPropertyChanging("codi_lote_extracao");
                    _codi_lote_extracao = StructuralObject.SetValidValue(value, "codi_lote_extracao");
                    ReportPropertyChanged("codi_lote_extracao");
                    Oncodi_lote_extracaoChanged();
                }
            }
        }
        /// <summary>
        /// Holds 0 until assigned, since a short field starts at its default.
        /// </summary>
        private short _codi_lote_extracao;
        partial void Oncodi_lote_extracaoChanging(short value);
        partial void Oncodi_lote_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_lote_extracao
        {
            get
            {
                return _nome_lote_extracao;
            }
            set
            {
                Onnome_lote_extracaoChanging(value);
                ReportPropertyChanging("nome_lote_extracao");
                // Null is accepted because the true argument marks the value as nullable, in line
                // with the IsNullable flag on the attribute.
                _nome_lote_extracao = StructuralObject.SetValidValue(value, true, "nome_lote_extracao");
                ReportPropertyChanged("nome_lote_extracao");
                Onnome_lote_extracaoChanged();
            }
        }
        private string _nome_lote_extracao;
        partial void Onnome_lote_extracaoChanging(string value);
        partial void Onnome_lote_extracaoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_lote_extracao
        {
            get
            {
                return _obse_lote_extracao;
            }
            set
            {
                // With no equality guard, assigning the same text again still runs both hooks and
                // reports a change to the tracker.
                Onobse_lote_extracaoChanging(value);
                ReportPropertyChanging("obse_lote_extracao");
                _obse_lote_extracao = StructuralObject.SetValidValue(value, true, "obse_lote_extracao");
                ReportPropertyChanged("obse_lote_extracao");
                Onobse_lote_extracaoChanged();
            }
        }
        private string _obse_lote_extracao;
        partial void Onobse_lote_extracaoChanging(string value);
        partial void Onobse_lote_extracaoChanged();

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
                // Null clears the date. The value is stored exactly as given, with no check
                // against data_final_extracao.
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
                // Set independently of data_inicio_extracao, so a caller may assign the two dates
                // in either order and each change is reported separately.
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
    }
}
