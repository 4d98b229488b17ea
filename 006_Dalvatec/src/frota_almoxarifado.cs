/*
 * Holds one row of the DalvatecModelo entity frota_almoxarifado as an Entity Framework
 * EntityObject. It has a short key, a nullable name, a required start date and an optional end
 * date. Setters report each change to the base class between their Changing and Changed partial
 * hooks, and only the key setter skips same-value writes. The factory takes both non-nullable
 * columns, so an instance built through it never starts with an unset key or start date.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_almoxarifado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_almoxarifado : EntityObject
    {
        /// <summary>
        /// Requires the key and the start date because both are non-nullable columns. For example,
        /// calling it with 3 and a date returns an untracked instance holding those two values,
        /// with a null name and a null end date.
        /// </summary>
        public static frota_almoxarifado Createfrota_almoxarifado(short codi_almoxarifado, global::System.DateTime data_inicio_atividade)
        {
            frota_almoxarifado frota_almoxarifado = new frota_almoxarifado();
            frota_almoxarifado.codi_almoxarifado = codi_almoxarifado;
            frota_almoxarifado.data_inicio_atividade = data_inicio_atividade;
            return frota_almoxarifado;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                // Because the key is a short, a same-value check on it compares two shorts; an
                // equal assignment is skipped without any notification.
                if (_codi_almoxarifado != value)
                {
                    Oncodi_almoxarifadoChanging(value);
                    ReportPropertyChanging("codi_almoxarifado");
                    _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                    ReportPropertyChanged("codi_almoxarifado");
                    Oncodi_almoxarifadoChanged();
                }
            }
        }
        private short _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(short value);
        partial void Oncodi_almoxarifadoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_almoxarifado
        {
            get
            {
                return _nome_almoxarifado;
            }
            set
            {
                Onnome_almoxarifadoChanging(value);
                ReportPropertyChanging("nome_almoxarifado");
                // The true argument lets the name be null. An empty string is kept as an empty
                // string.
                _nome_almoxarifado = StructuralObject.SetValidValue(value, true, "nome_almoxarifado");
                ReportPropertyChanged("nome_almoxarifado");
                Onnome_almoxarifadoChanged();
            }
        }
        private string _nome_almoxarifado;
        partial void Onnome_almoxarifadoChanging(string value);
        partial void Onnome_almoxarifadoChanged();

        /// <summary>
        /// IsNullable=false together with a plain DateTime means an instance created with new
        /// instead of the factory holds default(DateTime), the minimum DateTime value, until a
        /// start date is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                // Every assignment, including one equal to the current date, runs both hooks and
                // both reports.
                Ondata_inicio_atividadeChanging(value);
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondata_inicio_atividadeChanged();
            }
        }
        private global::System.DateTime _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(global::System.DateTime value);
        partial void Ondata_inicio_atividadeChanged();

        /// <summary>
        /// Unlike the start date, this column is nullable. Nothing here compares it with
        /// data_inicio_atividade, so an end date earlier than the start is accepted.
        /// </summary>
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
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        /// <summary>
        /// Direct writes to this field bypass the change notifications that the property raises.
        /// </summary>
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion
    }
}
