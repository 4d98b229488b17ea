/*
 * Holds one row of the DalvatecModelo entity frota_bomba_combustivel as an Entity Framework
 * EntityObject. It has a short key, a nullable name, nullable start and end dates and a nullable
 * decimal cost. Each setter surrounds the SetValidValue write with change reports, a Changing hook
 * before them and a Changed hook after. Only the key setter skips same-value writes.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_bomba_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_bomba_combustivel : EntityObject
    {
        /// <summary>
        /// Takes only the key. Because the start date here is nullable, unlike in
        /// frota_almoxarifado, it does not have to be supplied at creation. For example, passing 2
        /// gives key 2 with every other column null.
        /// </summary>
        public static frota_bomba_combustivel Createfrota_bomba_combustivel(short codi_bomba_combustivel)
        {
            frota_bomba_combustivel frota_bomba_combustivel = new frota_bomba_combustivel();
            frota_bomba_combustivel.codi_bomba_combustivel = codi_bomba_combustivel;
            return frota_bomba_combustivel;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // An equal key assignment raises no notifications; a different value runs the full
                // sequence.
                if (_codi_bomba_combustivel != value)
                {
                    Oncodi_bomba_combustivelChanging(value);
                    ReportPropertyChanging("codi_bomba_combustivel");
                    _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                    ReportPropertyChanged("codi_bomba_combustivel");
                    Oncodi_bomba_combustivelChanged();
                }
            }
        }
        private short _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(short value);
        partial void Oncodi_bomba_combustivelChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_bomba_combustivel
        {
            get
            {
                return _nome_bomba_combustivel;
            }
            set
            {
                Onnome_bomba_combustivelChanging(value);
                ReportPropertyChanging("nome_bomba_combustivel");
                // The true argument allows a null name, and the string is otherwise stored
                // unchanged.
                _nome_bomba_combustivel = StructuralObject.SetValidValue(value, true, "nome_bomba_combustivel");
                ReportPropertyChanged("nome_bomba_combustivel");
                Onnome_bomba_combustivelChanged();
            }
        }
        private string _nome_bomba_combustivel;
        partial void Onnome_bomba_combustivelChanging(string value);
        partial void Onnome_bomba_combustivelChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                // The start date may be null or any DateTime; this setter performs no check on it.
                Ondata_inicio_atividadeChanging(value);
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                // Nothing here requires the end date to come after data_inicio_atividade, so any
                // ordering of the two dates is accepted.
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private Nullable<System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> cust_medio_atual
        {
            get
            {
                return _cust_medio_atual;
            }
            set
            {
                // This cost is stored exactly as assigned. Nothing in this class recomputes an
                // average, so it changes only when a caller sets it.
                Oncust_medio_atualChanging(value);
                ReportPropertyChanging("cust_medio_atual");
                _cust_medio_atual = StructuralObject.SetValidValue(value, "cust_medio_atual");
                ReportPropertyChanged("cust_medio_atual");
                Oncust_medio_atualChanged();
            }
        }
        /// <summary>
        /// Writing this field instead of the property leaves the change tracker and any listeners
        /// unaware of the new value.
        /// </summary>
        private Nullable<decimal> _cust_medio_atual;
        partial void Oncust_medio_atualChanging(Nullable<decimal> value);
        partial void Oncust_medio_atualChanged();

        #endregion
    }
}
