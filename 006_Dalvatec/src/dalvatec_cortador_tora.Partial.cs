/*
 * Maps one row of DalvatecModelo.dalvatec_cortador_tora. It has an Int16 key, an optional name and
 * note, and optional start and end dates of activity, with no navigation properties. Each setter
 * runs the partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged and the partial Changed hook in that order. The key setter does this only
 * when the value differs. Extra validation or reactions belong in implementations of those partial
 * hooks in another part of this partial class.
 */
namespace Dalvatec {
	using System;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	
	
	/// <summary>
    /// Table responsável por armazenar as informações dos Cortador de Toras utilizado pela Empresa
    /// </summary>
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_cortador_tora")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class dalvatec_cortador_tora : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábrica

        /// <summary>
        /// Criar um novo objeto dalvatec_cortador_tora.
        /// </summary>
        /// <param name="codi_cortador_tora">Valor inicial da propriedade codi_cortador_tora.</param>
        public static dalvatec_cortador_tora Createsawer_cortador_tora(global::System.Int16 codi_cortador_tora)
        {
            // The factory takes an Int16, so an int code needs a cast. An unchecked cast of 40000
            // wraps to -25536, because 40000 - 65536 = -25536.
            dalvatec_cortador_tora dalvatec_cortador_tora = new dalvatec_cortador_tora();
            // Passing through the property fires hooks and notifications unless the code is 0,
            // which already equals the field's default.
            dalvatec_cortador_tora.codi_cortador_tora = codi_cortador_tora;
            return dalvatec_cortador_tora;
        }

        #endregion

        #region Propriedades primitivas

        /// <summary>
        /// Código do Cortador de Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cortador_tora
        {
            get
            {
                return _codi_cortador_tora;
            }
            set
            {
                // Reassigning the current key does nothing. A changed key on an entity already
                // attached to a context is rejected by Entity Framework, so set it before
                // attaching.
                if (_codi_cortador_tora != value)
                {
                    OncodicortadortoraChanging(value);
                    ReportPropertyChanging("codi_cortador_tora");
                    _codi_cortador_tora = StructuralObject.SetValidValue(value, "codi_cortador_tora");
                    ReportPropertyChanged("codi_cortador_tora");
                    OncodicortadortoraChanged();
                }
            }
        }
        /// <summary>
        /// Key backing field; 0 until assigned.
        /// </summary>
        private global::System.Int16 _codi_cortador_tora;
        partial void OncodicortadortoraChanging(global::System.Int16 value);
        partial void OncodicortadortoraChanged();

        /// <summary>
        /// Nome do Cortador de Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cortador_tora
        {
            get
            {
                return _nome_cortador_tora;
            }
            set
            {
                OnnomecortadorChanging(value);
                ReportPropertyChanging("nome_cortador_tora");
                // The true argument permits null; any non-null name is stored as given, with no
                // trimming or length check here.
                _nome_cortador_tora = StructuralObject.SetValidValue(value, true, "nome_cortador_tora");
                ReportPropertyChanged("nome_cortador_tora");
                OnnomecortadorChanged();
            }
        }
        private global::System.String _nome_cortador_tora;
        partial void OnnomecortadorChanging(global::System.String value);
        partial void OnnomecortadorChanged();

        /// <summary>
        /// Observação do Cortador de Tora
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_cortador_tora
        {
            get
            {
                return _obse_cortador_tora;
            }
            set
            {
                Onobsecortadortora_Changing(value);
                ReportPropertyChanging("obse_cortador_tora");
                // Same nullable-string handling as the name: null allowed, other strings stored
                // unchanged.
                _obse_cortador_tora = StructuralObject.SetValidValue(value, true, "obse_cortador_tora");
                ReportPropertyChanged("obse_cortador_tora");
                Onobsecortadortora_Changed();
            }
        }
        private global::System.String _obse_cortador_tora;
        partial void Onobsecortadortora_Changing(global::System.String value);
        partial void Onobsecortadortora_Changed();

        /// <summary>
        /// Data de início da Atividade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                Ondatainicioatividade_Changing(value);
                ReportPropertyChanging("data_inicio_atividade");
                // Null is stored as given. The start and end setters run independently and neither
                // compares the two dates.
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondatainicioatividade_Changed();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondatainicioatividade_Changing(global::System.Nullable<global::System.DateTime> value);
        partial void Ondatainicioatividade_Changed();

        /// <summary>
        /// Data Final da Atividade
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                Ondatafinalatividade_Changing(value);
                ReportPropertyChanging("data_final_atividade");
                // Stored as given, including null and a date earlier than data_inicio_atividade,
                // since no ordering between the two dates is checked here.
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondatafinalatividade_Changed();
            }
        }
        /// <summary>
        /// Nullable backing field for the end date; null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondatafinalatividade_Changing(global::System.Nullable<global::System.DateTime> value);
        partial void Ondatafinalatividade_Changed();
    
        #endregion

    }
}
