/*
 * Maps one row of the CashModelo cash_vale_haver entity onto an Entity Framework EntityObject, so
 * an ObjectContext can track, load and save it and DataContract serialization can carry it. Each
 * scalar value sits in a private field and is read and written through a property. Every setter
 * wraps the field write in ReportPropertyChanging and ReportPropertyChanged, which is how the
 * change tracker learns the column must be written on the next save. The static factory fills
 * every non-nullable property in one call and leaves the nullable ones null. Related
 * cash_conta_corrente rows are not kept in a field but are fetched on demand from the entity's
 * RelationshipManager.
 */
namespace Cash
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// EdmEntityType names the conceptual model type this class stands for. DataContract with
    /// IsReference=true makes the DataContractSerializer write a shared or cyclic object once and
    /// then refer back to it, which matters once the cash_conta_corrente navigation links objects
    /// in both directions. Serializable allows the fields to be serialized as a binary graph.
    /// </summary>
    [EdmEntityType(NamespaceName="CashModelo", Name="cash_vale_haver")]
    [Serializable]
    [DataContract(IsReference=true)]
    public class cash_vale_haver : EntityObject
    {
        /// <summary>
        /// The backing field types follow the model's nullability. IsNullable=false columns use
        /// plain value types, so on a newly constructed object they read 0, 0m or false until they
        /// are set.
        /// </summary>
        private int _codi_vale_haver;
        private decimal _valo_vale_haver;
        /// <summary>
        /// Nullable value-type fields such as this one start as null. That is why codi_empresa,
        /// data_emissao, data_baixa and hora_emissao do not appear in the factory's parameters.
        /// </summary>
        private short? _codi_empresa;
        private DateTime? _data_emissao;
        private string _usua_emissao;
        /// <summary>
        /// The *_origem ids are int rather than int?, so this entity can never hold null for them.
        /// An object that has not been given a value reads 0.
        /// </summary>
        private int _codi_venda_origem;
        private int _codi_conta_corrente_origem;
        private int _codi_cheque_recebido_origem;
        private int _codi_caixa_diario_origem;
        /// <summary>
        /// data_baixa is nullable, while the *_baixa ids declared after it are plain ints. A row
        /// can therefore carry a null date next to non-null ids, and nothing in this class keeps
        /// the two consistent.
        /// </summary>
        private DateTime? _data_baixa;
        private int _codi_venda_parcela_baixa;
        private int _codi_conta_corrente_baixa;
        private int _codi_conta_receber_recebimento_baixa;
        private int _codi_caixa_diario_baixa;
        private string _usua_baixa;
        /// <summary>
        /// stat_cancelado is a non-null bool, whereas usua_cancelado and just_cancelamento are
        /// nullable strings. No code here links them, so setting stat_cancelado to true neither
        /// requires nor fills the other two.
        /// </summary>
        private bool _stat_cancelado;
        private string _usua_cancelado;
        private string _just_cancelamento;
        private string _desc_equivalencia;
        /// <summary>
        /// The time of issue is held apart from data_emissao as a TimeSpan?. Either value can be
        /// null on its own, and combining them into a single moment is left to callers.
        /// </summary>
        private TimeSpan? _hora_emissao;
        private string _obse_vale_haver;
        /// <summary>
        /// Both tipo_* codes are sbyte. This class gives them no meaning and restricts them to
        /// nothing beyond the sbyte range of -128 through 127.
        /// </summary>
        private sbyte _tipo_origem_vale_haver;
        private short _codi_relacionamento;
        private sbyte _tipo_baixa_vale_haver;
        private string _hist_baixa;
        private int _codi_conta_receber_origem;
        private int _codi_agrupamento_recebimento_origem;
        private int _codi_agrupamento_recebimento_baixa;

        /// <summary>
        /// Builds a detached entity with all 17 non-nullable properties set and the 11 nullable
        /// ones left null. For example, passing 5 as codi_vale_haver and 12.50m as valo_vale_haver
        /// yields an object with those values whose data_emissao, usua_emissao and hist_baixa are
        /// all null.
        /// </summary>
        public static cash_vale_haver Createcash_vale_haver(int codi_vale_haver, decimal valo_vale_haver, int codi_venda_origem, int codi_conta_corrente_origem, int codi_cheque_recebido_origem, int codi_caixa_diario_origem, int codi_venda_parcela_baixa, int codi_conta_corrente_baixa, int codi_conta_receber_recebimento_baixa, int codi_caixa_diario_baixa, bool stat_cancelado, sbyte tipo_origem_vale_haver, short codi_relacionamento, sbyte tipo_baixa_vale_haver, int codi_conta_receber_origem, int codi_agrupamento_recebimento_origem, int codi_agrupamento_recebimento_baixa)
        {
            // The object initializer runs the property setters in the order written, so each
            // assignment raises the change notifications. For codi_vale_haver, passing 0 skips the
            // setter body entirely, because the field already holds 0.
            return new cash_vale_haver{codi_vale_haver = codi_vale_haver, valo_vale_haver = valo_vale_haver, codi_venda_origem = codi_venda_origem, codi_conta_corrente_origem = codi_conta_corrente_origem, codi_cheque_recebido_origem = codi_cheque_recebido_origem, codi_caixa_diario_origem = codi_caixa_diario_origem, codi_venda_parcela_baixa = codi_venda_parcela_baixa, codi_conta_corrente_baixa = codi_conta_corrente_baixa, codi_conta_receber_recebimento_baixa = codi_conta_receber_recebimento_baixa, codi_caixa_diario_baixa = codi_caixa_diario_baixa, stat_cancelado = stat_cancelado, tipo_origem_vale_haver = tipo_origem_vale_haver, codi_relacionamento = codi_relacionamento, tipo_baixa_vale_haver = tipo_baixa_vale_haver, codi_conta_receber_origem = codi_conta_receber_origem, codi_agrupamento_recebimento_origem = codi_agrupamento_recebimento_origem, codi_agrupamento_recebimento_baixa = codi_agrupamento_recebimento_baixa};
        }

        /// <summary>
        /// EntityKeyProperty=true makes this the identity the context uses to tell cash_vale_haver
        /// objects apart. It must therefore be unique among the objects of this type tracked by one
        /// context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int codi_vale_haver
        {
            get
            {
                return _codi_vale_haver;
            }
            set
            {
                // Only the key setter compares before writing. Assigning the value it already
                // holds does nothing and raises no notifications, whereas every other setter in
                // this class reports a change even when the new value equals the old one.
                if (_codi_vale_haver != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the tracker can capture the original value before it is lost. Dropping
                    // either call leaves the context unaware of the edit, and the column is not
                    // included in the next save.
                    this.ReportPropertyChanging("codi_vale_haver");
                    _codi_vale_haver = StructuralObject.SetValidValue(value, "codi_vale_haver");
                    this.ReportPropertyChanged("codi_vale_haver");
                }
            }
        }

        /// <summary>
        /// Amounts are stored exactly as given. No check is made here, so zero or negative values
        /// pass through unchanged.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_vale_haver
        {
            get
            {
                return _valo_vale_haver;
            }
            set
            {
                this.ReportPropertyChanging("valo_vale_haver");
                _valo_vale_haver = StructuralObject.SetValidValue(value, "valo_vale_haver");
                this.ReportPropertyChanged("valo_vale_haver");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public short? codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                // codi_empresa is the only short? here; assigning null stores null and still
                // reports a change.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public DateTime? data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                this.ReportPropertyChanging("data_emissao");
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                this.ReportPropertyChanged("data_emissao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string usua_emissao
        {
            get
            {
                return _usua_emissao;
            }
            set
            {
                this.ReportPropertyChanging("usua_emissao");
                // Passing true to SetValidValue lets null be stored in this string column. Every
                // string property in this class passes true; passing false instead would reject
                // null.
                _usua_emissao = StructuralObject.SetValidValue(value, true, "usua_emissao");
                this.ReportPropertyChanged("usua_emissao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_venda_origem
        {
            get
            {
                return _codi_venda_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_origem");
                // The setter does not check that this id refers to an existing row; the same holds
                // for every *_origem and *_baixa id in this class.
                _codi_venda_origem = StructuralObject.SetValidValue(value, "codi_venda_origem");
                this.ReportPropertyChanged("codi_venda_origem");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int codi_conta_corrente_origem
        {
            get
            {
                return _codi_conta_corrente_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_corrente_origem");
                _codi_conta_corrente_origem = StructuralObject.SetValidValue(value, "codi_conta_corrente_origem");
                this.ReportPropertyChanged("codi_conta_corrente_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_cheque_recebido_origem
        {
            get
            {
                return _codi_cheque_recebido_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_cheque_recebido_origem");
                _codi_cheque_recebido_origem = StructuralObject.SetValidValue(value, "codi_cheque_recebido_origem");
                this.ReportPropertyChanged("codi_cheque_recebido_origem");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int codi_caixa_diario_origem
        {
            get
            {
                return _codi_caixa_diario_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_origem");
                _codi_caixa_diario_origem = StructuralObject.SetValidValue(value, "codi_caixa_diario_origem");
                this.ReportPropertyChanged("codi_caixa_diario_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public DateTime? data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                this.ReportPropertyChanging("data_baixa");
                // Because the setter reports a change even when the value is the same, assigning
                // null to an already-null data_baixa still marks the property as modified.
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                this.ReportPropertyChanged("data_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_venda_parcela_baixa
        {
            get
            {
                return _codi_venda_parcela_baixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda_parcela_baixa");
                // The *_baixa ids match the *_origem ids in type and handling: they are
                // non-nullable ints, required by the factory, and have no existence check.
                _codi_venda_parcela_baixa = StructuralObject.SetValidValue(value, "codi_venda_parcela_baixa");
                this.ReportPropertyChanged("codi_venda_parcela_baixa");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int codi_conta_corrente_baixa
        {
            get
            {
                return _codi_conta_corrente_baixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_corrente_baixa");
                _codi_conta_corrente_baixa = StructuralObject.SetValidValue(value, "codi_conta_corrente_baixa");
                this.ReportPropertyChanged("codi_conta_corrente_baixa");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int codi_conta_receber_recebimento_baixa
        {
            get
            {
                return _codi_conta_receber_recebimento_baixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_recebimento_baixa");
                _codi_conta_receber_recebimento_baixa = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento_baixa");
                this.ReportPropertyChanged("codi_conta_receber_recebimento_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_caixa_diario_baixa
        {
            get
            {
                return _codi_caixa_diario_baixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_baixa");
                _codi_caixa_diario_baixa = StructuralObject.SetValidValue(value, "codi_caixa_diario_baixa");
                this.ReportPropertyChanged("codi_caixa_diario_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string usua_baixa
        {
            get
            {
                return _usua_baixa;
            }
            set
            {
                this.ReportPropertyChanging("usua_baixa");
                // usua_baixa, usua_emissao and usua_cancelado are independent nullable strings.
                // None of them is filled automatically when the matching date or flag is set.
                _usua_baixa = StructuralObject.SetValidValue(value, true, "usua_baixa");
                this.ReportPropertyChanged("usua_baixa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public bool stat_cancelado
        {
            get
            {
                return _stat_cancelado;
            }
            set
            {
                this.ReportPropertyChanging("stat_cancelado");
                // For a bool, SetValidValue returns the value as given; the surrounding change
                // notifications are the only extra work this setter does.
                _stat_cancelado = StructuralObject.SetValidValue(value, "stat_cancelado");
                this.ReportPropertyChanged("stat_cancelado");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string usua_cancelado
        {
            get
            {
                return _usua_cancelado;
            }
            set
            {
                this.ReportPropertyChanging("usua_cancelado");
                _usua_cancelado = StructuralObject.SetValidValue(value, true, "usua_cancelado");
                this.ReportPropertyChanged("usua_cancelado");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string just_cancelamento
        {
            get
            {
                return _just_cancelamento;
            }
            set
            {
                this.ReportPropertyChanging("just_cancelamento");
                _just_cancelamento = StructuralObject.SetValidValue(value, true, "just_cancelamento");
                this.ReportPropertyChanged("just_cancelamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string desc_equivalencia
        {
            get
            {
                return _desc_equivalencia;
            }
            set
            {
                this.ReportPropertyChanging("desc_equivalencia");
                // desc_equivalencia, obse_vale_haver and hist_baixa accept any string, including
                // null and the empty string. This class enforces no length limit.
                _desc_equivalencia = StructuralObject.SetValidValue(value, true, "desc_equivalencia");
                this.ReportPropertyChanged("desc_equivalencia");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public TimeSpan? hora_emissao
        {
            get
            {
                return _hora_emissao;
            }
            set
            {
                this.ReportPropertyChanging("hora_emissao");
                // hora_emissao has no link to data_emissao in this class. Setting one does not
                // update or validate the other.
                _hora_emissao = StructuralObject.SetValidValue(value, "hora_emissao");
                this.ReportPropertyChanged("hora_emissao");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string obse_vale_haver
        {
            get
            {
                return _obse_vale_haver;
            }
            set
            {
                this.ReportPropertyChanging("obse_vale_haver");
                _obse_vale_haver = StructuralObject.SetValidValue(value, true, "obse_vale_haver");
                this.ReportPropertyChanged("obse_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public sbyte tipo_origem_vale_haver
        {
            get
            {
                return _tipo_origem_vale_haver;
            }
            set
            {
                this.ReportPropertyChanging("tipo_origem_vale_haver");
                _tipo_origem_vale_haver = StructuralObject.SetValidValue(value, "tipo_origem_vale_haver");
                this.ReportPropertyChanged("tipo_origem_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public short codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento");
                // codi_relacionamento is a non-null short, so values must fit in the range -32768
                // through 32767. A new object reads 0.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public sbyte tipo_baixa_vale_haver
        {
            get
            {
                return _tipo_baixa_vale_haver;
            }
            set
            {
                this.ReportPropertyChanging("tipo_baixa_vale_haver");
                // Like tipo_origem_vale_haver, this code is required by the factory and is stored
                // as given.
                _tipo_baixa_vale_haver = StructuralObject.SetValidValue(value, "tipo_baixa_vale_haver");
                this.ReportPropertyChanged("tipo_baixa_vale_haver");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string hist_baixa
        {
            get
            {
                return _hist_baixa;
            }
            set
            {
                this.ReportPropertyChanging("hist_baixa");
                _hist_baixa = StructuralObject.SetValidValue(value, true, "hist_baixa");
                this.ReportPropertyChanged("hist_baixa");
            }
        }

        /// <summary>
        /// These three non-nullable ints are declared after the nullable hist_baixa, but the
        /// factory still requires them, as its last three parameters.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_conta_receber_origem
        {
            get
            {
                return _codi_conta_receber_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_receber_origem");
                _codi_conta_receber_origem = StructuralObject.SetValidValue(value, "codi_conta_receber_origem");
                this.ReportPropertyChanged("codi_conta_receber_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_agrupamento_recebimento_origem
        {
            get
            {
                return _codi_agrupamento_recebimento_origem;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_recebimento_origem");
                _codi_agrupamento_recebimento_origem = StructuralObject.SetValidValue(value, "codi_agrupamento_recebimento_origem");
                this.ReportPropertyChanged("codi_agrupamento_recebimento_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int codi_agrupamento_recebimento_baixa
        {
            get
            {
                return _codi_agrupamento_recebimento_baixa;
            }
            set
            {
                this.ReportPropertyChanging("codi_agrupamento_recebimento_baixa");
                _codi_agrupamento_recebimento_baixa = StructuralObject.SetValidValue(value, "codi_agrupamento_recebimento_baixa");
                this.ReportPropertyChanged("codi_agrupamento_recebimento_baixa");
            }
        }

        /// <summary>
        /// Navigation to related cash_conta_corrente rows through the
        /// CashModelo.cash_vale_havercash_conta_corrente relationship. DataMember keeps it in
        /// DataContract serialization, while XmlIgnore and SoapIgnore leave it out of XML and SOAP
        /// serialization.
        /// </summary>
        [DataMember]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("CashModelo", "cash_vale_havercash_conta_corrente", "cash_conta_corrente")]
        [XmlIgnore]
        public EntityCollection<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                // Returns the collection the RelationshipManager holds for this relationship and
                // target role. Which rows it contains depends on what the context has loaded or
                // attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente>("CashModelo.cash_vale_havercash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                // An assignment of null is ignored, leaving the current collection in place. A
                // non-null collection is passed to InitializeRelatedCollection, which is how a
                // deserialized collection gets attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente>("CashModelo.cash_vale_havercash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
    }
}
