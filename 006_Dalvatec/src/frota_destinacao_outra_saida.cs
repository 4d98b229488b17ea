using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_destinacao_outra_saida")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_destinacao_outra_saida : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_destinacao_outra_saida object.
        /// </summary>
        /// <param name="codi_destinacao_outra_saida">Initial value of the codi_destinacao_outra_saida property.</param>
        public static frota_destinacao_outra_saida Createfrota_destinacao_outra_saida(global::System.Int16 codi_destinacao_outra_saida)
        {
            frota_destinacao_outra_saida frota_destinacao_outra_saida = new frota_destinacao_outra_saida();
            frota_destinacao_outra_saida.codi_destinacao_outra_saida = codi_destinacao_outra_saida;
            return frota_destinacao_outra_saida;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_destinacao_outra_saida
        {
            get
            {
                return _codi_destinacao_outra_saida;
            }
            set
            {
                if (_codi_destinacao_outra_saida != value)
                {
                    Oncodi_destinacao_outra_saidaChanging(value);
                    ReportPropertyChanging("codi_destinacao_outra_saida");
                    _codi_destinacao_outra_saida = StructuralObject.SetValidValue(value, "codi_destinacao_outra_saida");
                    ReportPropertyChanged("codi_destinacao_outra_saida");
                    Oncodi_destinacao_outra_saidaChanged();
                }
            }
        }
        private global::System.Int16 _codi_destinacao_outra_saida;
        partial void Oncodi_destinacao_outra_saidaChanging(global::System.Int16 value);
        partial void Oncodi_destinacao_outra_saidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_destinacao_outra_saida
        {
            get
            {
                return _nome_destinacao_outra_saida;
            }
            set
            {
                Onnome_destinacao_outra_saidaChanging(value);
                ReportPropertyChanging("nome_destinacao_outra_saida");
                _nome_destinacao_outra_saida = StructuralObject.SetValidValue(value, true, "nome_destinacao_outra_saida");
                ReportPropertyChanged("nome_destinacao_outra_saida");
                Onnome_destinacao_outra_saidaChanged();
            }
        }
        private global::System.String _nome_destinacao_outra_saida;
        partial void Onnome_destinacao_outra_saidaChanging(global::System.String value);
        partial void Onnome_destinacao_outra_saidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                Ondata_inicio_atividadeChanging(value);
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();

        /// <summary>
        /// No Metadata Documentation available.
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
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();

        #endregion

    }
}
