/*
 * Maps one cash_vale_haver row of the DalvatecModelo model onto an Entity Framework EntityObject.
 * It holds an int key, issue data, two sbyte type codes, an amount, a relationship code, a group
 * of int *_origem codes, a group of *_baixa settlement data, and cancellation data. Each setter
 * brackets its field write with ReportPropertyChanging and ReportPropertyChanged, so a tracking
 * object context sees the change before and after it happens. The factory supplies every
 * non-nullable property. The nullable dates, time and strings start null and must be assigned
 * afterwards through their own setters.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="DalvatecModelo", Name="cash_vale_haver")]
    [DataContract(IsReference=true)]
    public class cash_vale_haver : EntityObject
    {
        /// <summary>
        /// Entity key. A new instance holds 0 until the factory or the setter assigns a value.
        /// </summary>
        private int _codi_vale_haver;
        private short? _codi_empresa;
        private DateTime? _data_emissao;
        /// <summary>
        /// The time of issue is kept apart from data_emissao as a nullable TimeSpan, so the date
        /// and the time can each be null independently.
        /// </summary>
        private TimeSpan? _hora_emissao;
        private string _usua_emissao;
        /// <summary>
        /// The two sbyte codes hold values from -128 to 127 and cannot be null, so every instance
        /// carries one of each.
        /// </summary>
        private sbyte _tipo_origem_vale_haver;
        private sbyte _tipo_baixa_vale_haver;
        private decimal _valo_vale_haver;
        private string _desc_equivalencia;
        private short _codi_relacionamento;
        /// <summary>
        /// These six origin codes are int, not int?, so each always holds a number, and the factory
        /// requires all six.
        /// </summary>
        private int _codi_venda_origem;
        private int _codi_conta_corrente_origem;
        private int _codi_conta_receber_origem;
        private int _codi_agrupamento_recebimento_origem;
        private int _codi_cheque_recebido_origem;
        private int _codi_caixa_diario_origem;
        /// <summary>
        /// The settlement date is nullable, while the five int *_baixa codes after it are not.
        /// </summary>
        private DateTime? _data_baixa;
        private int _codi_venda_parcela_baixa;
        private int _codi_conta_corrente_baixa;
        private int _codi_conta_receber_recebimento_baixa;
        private int _codi_agrupamento_recebimento_baixa;
        private int _codi_caixa_diario_baixa;
        private string _usua_baixa;
        private string _hist_baixa;
        /// <summary>
        /// A non-nullable flag; usua_cancelado and just_cancelamento are the nullable strings kept
        /// alongside it.
        /// </summary>
        private bool _stat_cancelado;
        private string _usua_cancelado;
        private string _just_cancelamento;
        private string _obse_vale_haver;

        /// <summary>
        /// Takes one argument for each non-nullable property, in declaration order, and assigns
        /// each through its setter. Every non-key assignment reports a change even for 0 or false,
        /// while the key reports one only when nonzero. codi_empresa, data_emissao, hora_emissao,
        /// data_baixa and all seven strings stay null. For example, Createcash_vale_haver(10, 1, 0,
        /// 25.50m, 3, …) yields key 10 and amount 25.50, with data_emissao null.
        /// </summary>
        public static cash_vale_haver Createcash_vale_haver(int codi_vale_haver, sbyte tipo_origem_vale_haver, sbyte tipo_baixa_vale_haver, decimal valo_vale_haver, short codi_relacionamento, int codi_venda_origem, int codi_conta_corrente_origem, int codi_conta_receber_origem, int codi_agrupamento_recebimento_origem, int codi_cheque_recebido_origem, int codi_caixa_diario_origem, int codi_venda_parcela_baixa, int codi_conta_corrente_baixa, int codi_conta_receber_recebimento_baixa, int codi_agrupamento_recebimento_baixa, int codi_caixa_diario_baixa, bool stat_cancelado)
        {
            return new cash_vale_haver { codi_vale_haver = codi_vale_haver, tipo_origem_vale_haver = tipo_origem_vale_haver, tipo_baixa_vale_haver = tipo_baixa_vale_haver, valo_vale_haver = valo_vale_haver, codi_relacionamento = codi_relacionamento, codi_venda_origem = codi_venda_origem, codi_conta_corrente_origem = codi_conta_corrente_origem, codi_conta_receber_origem = codi_conta_receber_origem, codi_agrupamento_recebimento_origem = codi_agrupamento_recebimento_origem, codi_cheque_recebido_origem = codi_cheque_recebido_origem, codi_caixa_diario_origem = codi_caixa_diario_origem, codi_venda_parcela_baixa = codi_venda_parcela_baixa, codi_conta_corrente_baixa = codi_conta_corrente_baixa, codi_conta_receber_recebimento_baixa = codi_conta_receber_recebimento_baixa, codi_agrupamento_recebimento_baixa = codi_agrupamento_recebimento_baixa, codi_caixa_diario_baixa = codi_caixa_diario_baixa, stat_cancelado = stat_cancelado };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int codi_vale_haver
        {
            get => 
                this._codi_vale_haver;
            set
            {
                // This guard keeps a same-value assignment from calling ReportPropertyChanging on
                // the key, which Entity Framework refuses for a tracked entity. A different value
                // still goes through the notifications.
                if (this._codi_vale_haver != value)
                {
                    this.ReportPropertyChanging("codi_vale_haver");
                    this._codi_vale_haver = StructuralObject.SetValidValue(value, "codi_vale_haver");
                    this.ReportPropertyChanged("codi_vale_haver");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_empresa
        {
            get => 
                this._codi_empresa;
            set
            {
                // Like every non-key setter in this class, it has no equality guard, so assigning
                // the current value still reports a change.
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_emissao
        {
            get => 
                this._data_emissao;
            set
            {
                this.ReportPropertyChanging("data_emissao");
                this._data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                this.ReportPropertyChanged("data_emissao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public TimeSpan? hora_emissao
        {
            get => 
                this._hora_emissao;
            set
            {
                this.ReportPropertyChanging("hora_emissao");
                // The nullable TimeSpan passes through SetValidValue as given, null included. The
                // nullability is declared only in the attribute.
                this._hora_emissao = StructuralObject.SetValidValue(value, "hora_emissao");
                this.ReportPropertyChanged("hora_emissao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string usua_emissao
        {
            get => 
                this._usua_emissao;
            set
            {
                this.ReportPropertyChanging("usua_emissao");
                // The true argument tells SetValidValue that null is allowed; with false it would
                // throw on null. Empty text is accepted in either case.
                this._usua_emissao = StructuralObject.SetValidValue(value, true, "usua_emissao");
                this.ReportPropertyChanged("usua_emissao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public sbyte tipo_origem_vale_haver
        {
            get => 
                this._tipo_origem_vale_haver;
            set
            {
                this.ReportPropertyChanging("tipo_origem_vale_haver");
                // This is a value type, so SetValidValue has no null to reject, and
                // IsNullable=false just matches the sbyte type.
                this._tipo_origem_vale_haver = StructuralObject.SetValidValue(value, "tipo_origem_vale_haver");
                this.ReportPropertyChanged("tipo_origem_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public sbyte tipo_baixa_vale_haver
        {
            get => 
                this._tipo_baixa_vale_haver;
            set
            {
                this.ReportPropertyChanging("tipo_baixa_vale_haver");
                this._tipo_baixa_vale_haver = StructuralObject.SetValidValue(value, "tipo_baixa_vale_haver");
                this.ReportPropertyChanged("tipo_baixa_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal valo_vale_haver
        {
            get => 
                this._valo_vale_haver;
            set
            {
                this.ReportPropertyChanging("valo_vale_haver");
                // The setter performs no range or sign check, so a negative or zero amount is
                // stored as given.
                this._valo_vale_haver = StructuralObject.SetValidValue(value, "valo_vale_haver");
                this.ReportPropertyChanged("valo_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string desc_equivalencia
        {
            get => 
                this._desc_equivalencia;
            set
            {
                this.ReportPropertyChanging("desc_equivalencia");
                // This is a nullable string like the other six string properties, and each of them
                // passes true to SetValidValue.
                this._desc_equivalencia = StructuralObject.SetValidValue(value, true, "desc_equivalencia");
                this.ReportPropertyChanged("desc_equivalencia");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public short codi_relacionamento
        {
            get => 
                this._codi_relacionamento;
            set
            {
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_venda_origem
        {
            get => 
                this._codi_venda_origem;
            set
            {
                this.ReportPropertyChanging("codi_venda_origem");
                // Each origin code is an independent property, and nothing in this class checks
                // how the six relate to one another.
                this._codi_venda_origem = StructuralObject.SetValidValue(value, "codi_venda_origem");
                this.ReportPropertyChanged("codi_venda_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_conta_corrente_origem
        {
            get => 
                this._codi_conta_corrente_origem;
            set
            {
                this.ReportPropertyChanging("codi_conta_corrente_origem");
                this._codi_conta_corrente_origem = StructuralObject.SetValidValue(value, "codi_conta_corrente_origem");
                this.ReportPropertyChanged("codi_conta_corrente_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_conta_receber_origem
        {
            get => 
                this._codi_conta_receber_origem;
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_origem");
                this._codi_conta_receber_origem = StructuralObject.SetValidValue(value, "codi_conta_receber_origem");
                this.ReportPropertyChanged("codi_conta_receber_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_agrupamento_recebimento_origem
        {
            get => 
                this._codi_agrupamento_recebimento_origem;
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_recebimento_origem");
                this._codi_agrupamento_recebimento_origem = StructuralObject.SetValidValue(value, "codi_agrupamento_recebimento_origem");
                this.ReportPropertyChanged("codi_agrupamento_recebimento_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_cheque_recebido_origem
        {
            get => 
                this._codi_cheque_recebido_origem;
            set
            {
                this.ReportPropertyChanging("codi_cheque_recebido_origem");
                this._codi_cheque_recebido_origem = StructuralObject.SetValidValue(value, "codi_cheque_recebido_origem");
                this.ReportPropertyChanged("codi_cheque_recebido_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_caixa_diario_origem
        {
            get => 
                this._codi_caixa_diario_origem;
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_origem");
                this._codi_caixa_diario_origem = StructuralObject.SetValidValue(value, "codi_caixa_diario_origem");
                this.ReportPropertyChanged("codi_caixa_diario_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_baixa
        {
            get => 
                this._data_baixa;
            set
            {
                this.ReportPropertyChanging("data_baixa");
                // Setting the settlement date changes no other property. The *_baixa codes,
                // usua_baixa and hist_baixa each need their own assignment.
                this._data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                this.ReportPropertyChanged("data_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_venda_parcela_baixa
        {
            get => 
                this._codi_venda_parcela_baixa;
            set
            {
                this.ReportPropertyChanging("codi_venda_parcela_baixa");
                // This int setter reports a change on every assignment, including one to the same
                // value.
                this._codi_venda_parcela_baixa = StructuralObject.SetValidValue(value, "codi_venda_parcela_baixa");
                this.ReportPropertyChanged("codi_venda_parcela_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_conta_corrente_baixa
        {
            get => 
                this._codi_conta_corrente_baixa;
            set
            {
                this.ReportPropertyChanging("codi_conta_corrente_baixa");
                this._codi_conta_corrente_baixa = StructuralObject.SetValidValue(value, "codi_conta_corrente_baixa");
                this.ReportPropertyChanged("codi_conta_corrente_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_conta_receber_recebimento_baixa
        {
            get => 
                this._codi_conta_receber_recebimento_baixa;
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_recebimento_baixa");
                this._codi_conta_receber_recebimento_baixa = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento_baixa");
                this.ReportPropertyChanged("codi_conta_receber_recebimento_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_agrupamento_recebimento_baixa
        {
            get => 
                this._codi_agrupamento_recebimento_baixa;
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_recebimento_baixa");
                this._codi_agrupamento_recebimento_baixa = StructuralObject.SetValidValue(value, "codi_agrupamento_recebimento_baixa");
                this.ReportPropertyChanged("codi_agrupamento_recebimento_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int codi_caixa_diario_baixa
        {
            get => 
                this._codi_caixa_diario_baixa;
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_baixa");
                this._codi_caixa_diario_baixa = StructuralObject.SetValidValue(value, "codi_caixa_diario_baixa");
                this.ReportPropertyChanged("codi_caixa_diario_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string usua_baixa
        {
            get => 
                this._usua_baixa;
            set
            {
                this.ReportPropertyChanging("usua_baixa");
                // The settlement user accepts null or empty text, since the true flag only permits
                // null and nothing checks for emptiness.
                this._usua_baixa = StructuralObject.SetValidValue(value, true, "usua_baixa");
                this.ReportPropertyChanged("usua_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string hist_baixa
        {
            get => 
                this._hist_baixa;
            set
            {
                this.ReportPropertyChanging("hist_baixa");
                // The history text follows the same null-allowed rule as usua_baixa, and it is
                // stored independently of data_baixa.
                this._hist_baixa = StructuralObject.SetValidValue(value, true, "hist_baixa");
                this.ReportPropertyChanged("hist_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool stat_cancelado
        {
            get => 
                this._stat_cancelado;
            set
            {
                this.ReportPropertyChanging("stat_cancelado");
                // Changing this flag neither fills nor clears usua_cancelado and
                // just_cancelamento, and this class does not care in which order the three are
                // set.
                this._stat_cancelado = StructuralObject.SetValidValue(value, "stat_cancelado");
                this.ReportPropertyChanged("stat_cancelado");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string usua_cancelado
        {
            get => 
                this._usua_cancelado;
            set
            {
                this.ReportPropertyChanging("usua_cancelado");
                // The cancelling user may be null even when stat_cancelado is true, because no
                // setter links the two.
                this._usua_cancelado = StructuralObject.SetValidValue(value, true, "usua_cancelado");
                this.ReportPropertyChanged("usua_cancelado");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string just_cancelamento
        {
            get => 
                this._just_cancelamento;
            set
            {
                this.ReportPropertyChanging("just_cancelamento");
                // A nullable justification, so this class accepts a cancelled record that has no
                // justification text.
                this._just_cancelamento = StructuralObject.SetValidValue(value, true, "just_cancelamento");
                this.ReportPropertyChanged("just_cancelamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string obse_vale_haver
        {
            get => 
                this._obse_vale_haver;
            set
            {
                this.ReportPropertyChanging("obse_vale_haver");
                // Like every string property here, the note accepts null and empty text alike.
                this._obse_vale_haver = StructuralObject.SetValidValue(value, true, "obse_vale_haver");
                this.ReportPropertyChanged("obse_vale_haver");
            }
        }
    }
}
