/*
 * Stores one aerial application record as an Entity Framework EntityObject. It holds an int key,
 * three optional short codes, a required date, two nullable strings and five required decimal
 * quantities. The static factory builds a detached instance by sending the key, the date and the
 * five decimals through their public setters, and it leaves every nullable member null. Each
 * setter wraps its field write between ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker sees each edit; only the key setter first checks whether the value actually
 * differs. No property checks ranges or relations between values.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Entidade é responsável por armazenar as informações de aplicação aérea de insumos.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_aplicacao_aerea")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class farms_aplicacao_aerea : EntityObject
    {

        /// <summary>
        /// Takes exactly the members marked IsNullable=false, so a caller cannot leave out the date
        /// or any of the five quantities, while the three short codes and both strings stay null.
        /// Example: Createfarms_aplicacao_aerea(0, d, 40m, 500m, 80m, 2m, 120m) leaves the key at 0
        /// with no key notification, because the key setter finds 0 already equal to the field's
        /// default. Each of the six other assignments still reports its change.
        /// </summary>
        public static farms_aplicacao_aerea Createfarms_aplicacao_aerea(int codi_aplicacao_aerea, global::System.DateTime data_aplicacao, decimal qtde_vazao, decimal qtde_carga, decimal qtde_combustivel, decimal qtde_oleo, decimal qtde_hectares)
        {
            // Before the assignments below, a new instance holds 0 in the key and in each decimal,
            // DateTime.MinValue in data_aplicacao and null in every nullable member.
            farms_aplicacao_aerea farms_aplicacao_aerea = new farms_aplicacao_aerea();
            farms_aplicacao_aerea.codi_aplicacao_aerea = codi_aplicacao_aerea;
            farms_aplicacao_aerea.data_aplicacao = data_aplicacao;
            farms_aplicacao_aerea.qtde_vazao = qtde_vazao;
            farms_aplicacao_aerea.qtde_carga = qtde_carga;
            farms_aplicacao_aerea.qtde_combustivel = qtde_combustivel;
            farms_aplicacao_aerea.qtde_oleo = qtde_oleo;
            farms_aplicacao_aerea.qtde_hectares = qtde_hectares;
            return farms_aplicacao_aerea;
        }
        /// <summary>
        /// A propriedade representa o Código da Aplicação aérea.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_aplicacao_aerea
        {
            get
            {
                return _codi_aplicacao_aerea;
            }
            set
            {
                // Only the key setter compares before reporting. Assigning the value it already
                // holds raises neither notification and leaves tracking untouched, while any
                // different value goes through the full Changing, write, Changed sequence.
                if (_codi_aplicacao_aerea != value)
                {
                    // The Changing call must come before the write so the tracker can still read
                    // the old value; placed after the assignment, it would see the new one
                    // instead.
                    this.ReportPropertyChanging("codi_aplicacao_aerea");
                    // For a value type such as int, SetValidValue returns the value unchanged, so
                    // any int, including 0 or a negative number, becomes the key.
                    _codi_aplicacao_aerea = StructuralObject.SetValidValue(value, "codi_aplicacao_aerea");
                    this.ReportPropertyChanged("codi_aplicacao_aerea");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; its default of 0 is what the key setter compares against on a
        /// new instance.
        /// </summary>
        private int _codi_aplicacao_aerea;
        
        /// <summary>
        /// A propriedade representa o Código do Veículo/Máquina utilizado na aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                // Unlike the key, this setter reports on every assignment, including one that
                // repeats the current value or sets null.
                this.ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        /// <summary>
        /// Nullable short: null when no code is stored, otherwise a value from -32768 to 32767.
        /// </summary>
        private Nullable<short> _codi_veiculo_maquina;
    
        /// <summary>
        /// A propriedade representa o Código do quadra de produção onde foi realizada a aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_talhao
        {
            get
            {
                return _codi_talhao;
            }
            set
            {
                // Same unconditional report, write, report order as the other non-key setters;
                // null is accepted because the column is declared IsNullable=true.
                this.ReportPropertyChanging("codi_talhao");
                _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                this.ReportPropertyChanged("codi_talhao");
            }
        }
        private Nullable<short> _codi_talhao;
    
        /// <summary>
        /// A propriedade representa o Código do motorista ou operador responsável pela condução da aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                this.ReportPropertyChanging("codi_motorista_operador");
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                this.ReportPropertyChanged("codi_motorista_operador");
            }
        }
        private Nullable<short> _codi_motorista_operador;
    
        /// <summary>
        /// A propriedade representa a Data da Aplicação
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_aplicacao
        {
            get
            {
                return _data_aplicacao;
            }
            set
            {
                // Non-nullable, so it can never hold null. An instance not built through the
                // factory keeps DateTime.MinValue here until it is assigned.
                this.ReportPropertyChanging("data_aplicacao");
                _data_aplicacao = StructuralObject.SetValidValue(value, "data_aplicacao");
                this.ReportPropertyChanged("data_aplicacao");
            }
        }
        private global::System.DateTime _data_aplicacao;
    
        /// <summary>
        /// A propriedade representa a hora e o horímetro da aplicação da aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hora_horimetro
        {
            get
            {
                return _hora_horimetro;
            }
            set
            {
                this.ReportPropertyChanging("hora_horimetro");
                // The true argument marks the string as nullable, so SetValidValue accepts null;
                // with false, a null would raise a constraint error. Any text, including an empty
                // string, is stored without a format check.
                _hora_horimetro = StructuralObject.SetValidValue(value, true, "hora_horimetro");
                this.ReportPropertyChanged("hora_horimetro");
            }
        }
        private string _hora_horimetro;
    
        /// <summary>
        /// A propriedade representa a quantidade de vazão utilizada na aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_vazao
        {
            get
            {
                return _qtde_vazao;
            }
            set
            {
                // Any decimal is accepted, including zero or a negative amount; the entity
                // enforces no range.
                this.ReportPropertyChanging("qtde_vazao");
                _qtde_vazao = StructuralObject.SetValidValue(value, "qtde_vazao");
                this.ReportPropertyChanged("qtde_vazao");
            }
        }
        private decimal _qtde_vazao;
    
        /// <summary>
        /// A propriedade representa a quantidade de carga utilizada na aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_carga
        {
            get
            {
                return _qtde_carga;
            }
            set
            {
                // A change here does not touch qtde_vazao or any other quantity; each decimal is
                // stored on its own.
                this.ReportPropertyChanging("qtde_carga");
                _qtde_carga = StructuralObject.SetValidValue(value, "qtde_carga");
                this.ReportPropertyChanged("qtde_carga");
            }
        }
        private decimal _qtde_carga;
    
        /// <summary>
        /// A propriedade representa a unidade de medida utilizada na carga e na vazão.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string unid_carga_vazao
        {
            get
            {
                return _unid_carga_vazao;
            }
            set
            {
                this.ReportPropertyChanging("unid_carga_vazao");
                // Nullable text. Nothing in the entity converts qtde_vazao or qtde_carga when it
                // changes, so both amounts keep whatever scale the caller set.
                _unid_carga_vazao = StructuralObject.SetValidValue(value, true, "unid_carga_vazao");
                this.ReportPropertyChanged("unid_carga_vazao");
            }
        }
        private string _unid_carga_vazao;
    
        /// <summary>
        /// A propriedade representa a quantidade de combustível utilizada na aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_combustivel
        {
            get
            {
                return _qtde_combustivel;
            }
            set
            {
                // Setting the value the field already holds still fires both notifications, as
                // with every non-key setter.
                this.ReportPropertyChanging("qtde_combustivel");
                _qtde_combustivel = StructuralObject.SetValidValue(value, "qtde_combustivel");
                this.ReportPropertyChanged("qtde_combustivel");
            }
        }
        private decimal _qtde_combustivel;
    
        /// <summary>
        /// A propriedade representa a quantidade de óleo utilizada na aplicação.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_oleo
        {
            get
            {
                return _qtde_oleo;
            }
            set
            {
                this.ReportPropertyChanging("qtde_oleo");
                _qtde_oleo = StructuralObject.SetValidValue(value, "qtde_oleo");
                this.ReportPropertyChanged("qtde_oleo");
            }
        }
        private decimal _qtde_oleo;
    
        /// <summary>
        /// A propriedade representa a quantidade de hectares aplicado do produto pela aeronave.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_hectares
        {
            get
            {
                return _qtde_hectares;
            }
            set
            {
                // Stored as given with no link to the other quantities; no rate, such as flow per
                // hectare, is computed in the entity.
                this.ReportPropertyChanging("qtde_hectares");
                _qtde_hectares = StructuralObject.SetValidValue(value, "qtde_hectares");
                this.ReportPropertyChanged("qtde_hectares");
            }
        }
        /// <summary>
        /// Required decimal that stays 0 when the instance is not built through the factory.
        /// </summary>
        private decimal _qtde_hectares;
    }
}
