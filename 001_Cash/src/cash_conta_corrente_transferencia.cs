/*
 * Defines an Entity Framework entity mapped to the CashModelo type
 * cash_conta_corrente_transferencia. Its instances hold scalar columns, most in paired origem and
 * destino groups, plus navigation links to related cash entities. The static Create method fills
 * only the non-nullable members. Each scalar setter passes the value through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so the
 * ObjectContext change tracker and any PropertyChanged listeners see the assignment. Navigation
 * properties keep no fields: they read and write through the RelationshipManager, looked up by
 * association name and target role, and each paired ...Reference property exposes that same
 * EntityReference.
 */
namespace Cash
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The EdmEntityType attribute binds this class to the conceptual model type by namespace and
    /// name, so renaming either breaks the mapping. DataContract with IsReference=true makes the
    /// DataContractSerializer keep object identity, so a related entity reached twice through
    /// navigation properties is written once and referenced after that instead of looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_corrente_transferencia")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_conta_corrente_transferencia : EntityObject
    {
        #region Metodo de criação de objeto
        /// <summary>
        /// Criar um novo objeto de cash_conta_corrente_transferencia.
        /// </summary>
        /// <param name="codi_conta_corrente_transferencia">Valor inicial da propriedade codi_conta_corrente_transferencia.</param>
        /// <param name="codi_conta_corrente_transferencia_estornado">Valor inicial da propriedade codi_conta_corrente_transferencia_estornado.</param>
        /// <param name="codi_conta_corrente_transferencia_estorno">Valor inicial da propriedade codi_conta_corrente_transferencia_estorno.</param>
        /// <param name="stat_debita_ficha_funcionario">Valor inicial da propriedade stat_debita_ficha_funcionario.</param>
        /// <param name="nume_conta_debito_destino">Valor inicial da propriedade nume_conta_debito_destino.</param>
        /// <param name="nume_conta_credito_origem">Valor inicial da propriedade nume_conta_credito_origem.</param>
        /// <param name="nume_filial_contabil_origem">Valor inicial da propriedade nume_filial_contabil_origem.</param>
        /// <param name="nume_conta_debito_origem">Valor inicial da propriedade nume_conta_debito_origem.</param>
        /// <param name="nume_filial_contabil_destino">Valor inicial da propriedade nume_filial_contabil_destino.</param>
        /// <param name="nume_conta_credito_destino">Valor inicial da propriedade nume_conta_credito_destino.</param>
        public static cash_conta_corrente_transferencia Createcash_conta_corrente_transferencia(global::System.Int32 codi_conta_corrente_transferencia, global::System.Int32 codi_conta_corrente_transferencia_estornado, global::System.Int32 codi_conta_corrente_transferencia_estorno, global::System.Boolean stat_debita_ficha_funcionario, global::System.Int32 nume_conta_debito_destino, global::System.Int32 nume_conta_credito_origem, global::System.Int16 nume_filial_contabil_origem, global::System.Int32 nume_conta_debito_origem, global::System.Int16 nume_filial_contabil_destino, global::System.Int32 nume_conta_credito_destino)
        {
            // Only the members declared non-nullable in the model are set here. All nullable
            // members, such as codi_empresa, the origem and destino codes, data_movimento,
            // valo_movimento and the strings, stay null until a caller assigns them. No
            // relationship is attached either.
            cash_conta_corrente_transferencia cash_conta_corrente_transferencia = new cash_conta_corrente_transferencia();
            // This assignment goes through the key setter and its equality check. A new instance
            // starts with key 0, so Create(7, ...) compares 0 with 7, reports the change and
            // stores 7. Create(0, ...) finds the values equal and reports nothing.
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia = codi_conta_corrente_transferencia;
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estornado = codi_conta_corrente_transferencia_estornado;
            cash_conta_corrente_transferencia.codi_conta_corrente_transferencia_estorno = codi_conta_corrente_transferencia_estorno;
            cash_conta_corrente_transferencia.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            cash_conta_corrente_transferencia.nume_conta_debito_destino = nume_conta_debito_destino;
            cash_conta_corrente_transferencia.nume_conta_credito_origem = nume_conta_credito_origem;
            cash_conta_corrente_transferencia.nume_filial_contabil_origem = nume_filial_contabil_origem;
            cash_conta_corrente_transferencia.nume_conta_debito_origem = nume_conta_debito_origem;
            cash_conta_corrente_transferencia.nume_filial_contabil_destino = nume_filial_contabil_destino;
            cash_conta_corrente_transferencia.nume_conta_credito_destino = nume_conta_credito_destino;
            return cash_conta_corrente_transferencia;
        }
        #endregion

        #region Propriedades de Tipo Primitivo
    
        /// <summary>
        /// Entity key of the type, non-nullable. The ObjectContext uses it to identify the
        /// instance, so it must be set before the entity is attached or saved if the store does not
        /// generate it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia
        {
            get
            {
                return _codi_conta_corrente_transferencia;
            }
            set
            {
                // Only the key setter skips the change notifications when the new value equals the
                // current one. Reassigning the same key is therefore a no-op rather than a
                // reported key change.
                if (_codi_conta_corrente_transferencia != value)
                {
                    // ReportPropertyChanging must come before the field is written and
                    // ReportPropertyChanged after it. EntityObject records the original value in
                    // between, and any other order leaves the tracker with a wrong original value.
                    ReportPropertyChanging("codi_conta_corrente_transferencia");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged. Any
                    // int, including 0 and negatives, is accepted.
                    _codi_conta_corrente_transferencia = StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia");
                    ReportPropertyChanged("codi_conta_corrente_transferencia");
                }
            }
        }
        /// <summary>
        /// Backing field of the key. It starts at 0, which is the value the equality check above
        /// compares against on the first assignment.
        /// </summary>
        private global::System.Int32 _codi_conta_corrente_transferencia;
    
        /// <summary>
        /// Nullable Int16 column, so values are limited to -32768..32767 or null. Larger numbers
        /// must be narrowed by the caller before they reach this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this setter and every following scalar setter report a
                // change on every assignment, even when the value is the same. An unchanged value
                // still passes through the tracker notifications.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Backing field. It is null on a new instance and after Create, because Create does not
        /// set it.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem
        {
            get
            {
                return _tipo_origem;
            }
            set
            {
                ReportPropertyChanging("tipo_origem");
                // The true argument tells SetValidValue that null is allowed. With false it would
                // raise a constraint exception on null. No length or content check is made here,
                // so any string passes.
                _tipo_origem = StructuralObject.SetValidValue(value, true, "tipo_origem");
                ReportPropertyChanged("tipo_origem");
            }
        }
        private global::System.String _tipo_origem;
    
        /// <summary>
        /// Nullable Int32 kept as a plain scalar. Nothing in this class ties it to the
        /// cash_conta_corrente_origem navigation property; assigning one does not change the other
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente_origem
        {
            get
            {
                return _codi_conta_corrente_origem;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_origem");
                _codi_conta_corrente_origem = StructuralObject.SetValidValue(value, "codi_conta_corrente_origem");
                ReportPropertyChanged("codi_conta_corrente_origem");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente_origem;
    
        /// <summary>
        /// Nullable Int16 scalar. The matching navigation property is cash_banco_caixa_origem, and
        /// this class does not keep the two in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa_origem
        {
            get
            {
                return _codi_banco_caixa_origem;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa_origem");
                _codi_banco_caixa_origem = StructuralObject.SetValidValue(value, "codi_banco_caixa_origem");
                ReportPropertyChanged("codi_banco_caixa_origem");
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa_origem;
    
        /// <summary>
        /// Nullable string for the destination side. It follows the same rules as tipo_origem: null
        /// is accepted and no value list is checked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_destino
        {
            get
            {
                return _tipo_destino;
            }
            set
            {
                ReportPropertyChanging("tipo_destino");
                _tipo_destino = StructuralObject.SetValidValue(value, true, "tipo_destino");
                ReportPropertyChanged("tipo_destino");
            }
        }
        private global::System.String _tipo_destino;
    
        /// <summary>
        /// Nullable Int32 scalar for the destination side. The related navigation property
        /// cash_conta_corrente_destino is held separately by the RelationshipManager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente_destino
        {
            get
            {
                return _codi_conta_corrente_destino;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_destino");
                _codi_conta_corrente_destino = StructuralObject.SetValidValue(value, "codi_conta_corrente_destino");
                ReportPropertyChanged("codi_conta_corrente_destino");
            }
        }
        private Nullable<global::System.Int32> _codi_conta_corrente_destino;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa_destino
        {
            get
            {
                return _codi_banco_caixa_destino;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa_destino");
                _codi_banco_caixa_destino = StructuralObject.SetValidValue(value, "codi_banco_caixa_destino");
                ReportPropertyChanged("codi_banco_caixa_destino");
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa_destino;
    
        /// <summary>
        /// Nullable DateTime. SetValidValue passes any DateTime through, so no range is checked
        /// against the store type in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
    
        /// <summary>
        /// Nullable free-text column. Null and empty strings are both accepted by the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hist_movimento
        {
            get
            {
                return _hist_movimento;
            }
            set
            {
                ReportPropertyChanging("hist_movimento");
                _hist_movimento = StructuralObject.SetValidValue(value, true, "hist_movimento");
                ReportPropertyChanged("hist_movimento");
            }
        }
        private global::System.String _hist_movimento;
    
        /// <summary>
        /// Nullable decimal amount. The setter accepts any value, including zero, negatives and
        /// null. Any sign or range rule has to be applied by callers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                ReportPropertyChanging("valo_movimento");
                _valo_movimento = StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
            }
        }
        private Nullable<global::System.Decimal> _valo_movimento;
    
        /// <summary>
        /// Nullable Int32 scalar. The linked entity is reached through cash_cheque_proprio_origem,
        /// whose value is held by the RelationshipManager rather than in this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_proprio_origem
        {
            get
            {
                return _codi_cheque_proprio_origem;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_proprio_origem");
                _codi_cheque_proprio_origem = StructuralObject.SetValidValue(value, "codi_cheque_proprio_origem");
                ReportPropertyChanged("codi_cheque_proprio_origem");
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_proprio_origem;
    
        /// <summary>
        /// Nullable Int32 scalars for the origin and destination daily cash records. Each has its
        /// own navigation property under a different association.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_origem
        {
            get
            {
                return _codi_caixa_diario_origem;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario_origem");
                _codi_caixa_diario_origem = StructuralObject.SetValidValue(value, "codi_caixa_diario_origem");
                ReportPropertyChanged("codi_caixa_diario_origem");
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_origem;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_destino
        {
            get
            {
                return _codi_caixa_diario_destino;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario_destino");
                _codi_caixa_diario_destino = StructuralObject.SetValidValue(value, "codi_caixa_diario_destino");
                ReportPropertyChanged("codi_caixa_diario_destino");
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_destino;
    
        /// <summary>
        /// Non-nullable Int32, so it can never be null and reads 0 until assigned. Create takes it
        /// as a required argument for that reason.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia_estornado
        {
            get
            {
                return _codi_conta_corrente_transferencia_estornado;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_transferencia_estornado");
                _codi_conta_corrente_transferencia_estornado = StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia_estornado");
                ReportPropertyChanged("codi_conta_corrente_transferencia_estornado");
            }
        }
        private global::System.Int32 _codi_conta_corrente_transferencia_estornado;
    
        /// <summary>
        /// Non-nullable Int32 like the previous property. It defaults to 0 when the instance is
        /// built without Create.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente_transferencia_estorno
        {
            get
            {
                return _codi_conta_corrente_transferencia_estorno;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente_transferencia_estorno");
                _codi_conta_corrente_transferencia_estorno = StructuralObject.SetValidValue(value, "codi_conta_corrente_transferencia_estorno");
                ReportPropertyChanged("codi_conta_corrente_transferencia_estorno");
            }
        }
        private global::System.Int32 _codi_conta_corrente_transferencia_estorno;
    
        /// <summary>
        /// Non-nullable Boolean, false by default. Nothing here requires codi_funcionario to be set
        /// when this flag is true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_debita_ficha_funcionario
        {
            get
            {
                return _stat_debita_ficha_funcionario;
            }
            set
            {
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                _stat_debita_ficha_funcionario = StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
    
        /// <summary>
        /// Nullable Int16 scalar. It is independent of stat_debita_ficha_funcionario as far as this
        /// class is concerned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario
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
        private Nullable<global::System.Int16> _codi_funcionario;
    
        /// <summary>
        /// The nume_conta and nume_filial members below are all non-nullable and passed to Create.
        /// Conta numbers are Int32, and the two filial numbers are Int16 with the range
        /// -32768..32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_conta_debito_destino
        {
            get
            {
                return _nume_conta_debito_destino;
            }
            set
            {
                ReportPropertyChanging("nume_conta_debito_destino");
                _nume_conta_debito_destino = StructuralObject.SetValidValue(value, "nume_conta_debito_destino");
                ReportPropertyChanged("nume_conta_debito_destino");
            }
        }
        private global::System.Int32 _nume_conta_debito_destino;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_conta_credito_origem
        {
            get
            {
                return _nume_conta_credito_origem;
            }
            set
            {
                ReportPropertyChanging("nume_conta_credito_origem");
                _nume_conta_credito_origem = StructuralObject.SetValidValue(value, "nume_conta_credito_origem");
                ReportPropertyChanged("nume_conta_credito_origem");
            }
        }
        private global::System.Int32 _nume_conta_credito_origem;
    
        /// <summary>
        /// Int16 property. A value outside -32768..32767 must be narrowed before assignment; the
        /// setter itself performs no check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_filial_contabil_origem
        {
            get
            {
                return _nume_filial_contabil_origem;
            }
            set
            {
                ReportPropertyChanging("nume_filial_contabil_origem");
                _nume_filial_contabil_origem = StructuralObject.SetValidValue(value, "nume_filial_contabil_origem");
                ReportPropertyChanged("nume_filial_contabil_origem");
            }
        }
        private global::System.Int16 _nume_filial_contabil_origem;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_conta_debito_origem
        {
            get
            {
                return _nume_conta_debito_origem;
            }
            set
            {
                ReportPropertyChanging("nume_conta_debito_origem");
                _nume_conta_debito_origem = StructuralObject.SetValidValue(value, "nume_conta_debito_origem");
                ReportPropertyChanged("nume_conta_debito_origem");
            }
        }
        private global::System.Int32 _nume_conta_debito_origem;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_filial_contabil_destino
        {
            get
            {
                return _nume_filial_contabil_destino;
            }
            set
            {
                ReportPropertyChanging("nume_filial_contabil_destino");
                _nume_filial_contabil_destino = StructuralObject.SetValidValue(value, "nume_filial_contabil_destino");
                ReportPropertyChanged("nume_filial_contabil_destino");
            }
        }
        private global::System.Int16 _nume_filial_contabil_destino;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_conta_credito_destino
        {
            get
            {
                return _nume_conta_credito_destino;
            }
            set
            {
                ReportPropertyChanging("nume_conta_credito_destino");
                _nume_conta_credito_destino = StructuralObject.SetValidValue(value, "nume_conta_credito_destino");
                ReportPropertyChanged("nume_conta_credito_destino");
            }
        }
        private global::System.Int32 _nume_conta_credito_destino;
    
        /// <summary>
        /// Nullable Int32 scalar. No navigation property for it is declared in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido_destino
        {
            get
            {
                return _codi_cheque_recebido_destino;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_recebido_destino");
                _codi_cheque_recebido_destino = StructuralObject.SetValidValue(value, "codi_cheque_recebido_destino");
                ReportPropertyChanged("codi_cheque_recebido_destino");
            }
        }
        private Nullable<global::System.Int32> _codi_cheque_recebido_destino;
    
        /// <summary>
        /// Nullable string. Null passes because SetValidValue is called with true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_responsavel
        {
            get
            {
                return _usua_responsavel;
            }
            set
            {
                ReportPropertyChanging("usua_responsavel");
                _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                ReportPropertyChanged("usua_responsavel");
            }
        }
        private global::System.String _usua_responsavel;

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking into related
        /// entities. DataMember keeps the link in data-contract serialization, where IsReference
        /// handles cycles.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio")]
        public cash_cheque_proprio cash_cheque_proprio_origem
        {
            get
            {
                // The getter returns the Value of the EntityReference for this association and
                // role, which is the related entity currently held for this link, if any. The same
                // reference is exposed by cash_cheque_proprio_origemReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calling Load or reading the EntityKey without
        /// touching Value. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_cheque_proprio> cash_cheque_proprio_origemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept. A non-null
                // value is handed to InitializeRelatedReference, which is how a deserialized
                // reference is reattached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_proprio>("CashModelo.cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio", value);
                }
            }
        }
    
        /// <summary>
        /// Origin account link, under the association
        /// cash_conta_corrente_transferenciacash_conta_corrente. The destination account uses a
        /// different association name, so the two links are tracked separately.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente")]
        public cash_conta_corrente cash_conta_corrente_origem
        {
            get
            {
                // Reads through the same reference returned by
                // cash_conta_corrente_origemReference, so a Load done there is visible here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_corrente> cash_conta_corrente_origemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                // A null assignment is skipped, as in every ...Reference setter of this class.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }
    
        /// <summary>
        /// Origin cash/bank link, under the association name that starts with this entity's type
        /// name. The destination link below uses the reversed name; swapping the strings would bind
        /// each property to the other foreign key.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa")]
        public cash_banco_caixa cash_banco_caixa_origem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_banco_caixa> cash_banco_caixa_origemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_banco_caixa>("CashModelo.cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa", value);
                }
            }
        }
    
        /// <summary>
        /// Destination cash/bank link, under cash_banco_caixacash_conta_corrente_transferencia. The
        /// target role is the same string as the origin link, so only the association name tells
        /// them apart.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa")]
        public cash_banco_caixa cash_banco_caixa_destino
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_banco_caixa> cash_banco_caixa_destinoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("CashModelo.cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa");
            }
            set
            {
                // A null value is ignored, and a non-null one initializes the destination
                // reference only, leaving the origin link alone.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_banco_caixa>("CashModelo.cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa", value);
                }
            }
        }
    
        /// <summary>
        /// Origin daily cash link. Its association name has no suffix, while the destination link
        /// ends in 1; that suffix is the only difference between the two lookups.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario_origem
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario> cash_caixa_diario_origemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }
    
        /// <summary>
        /// Destination daily cash link, under the association ending in 1. Both links point to
        /// cash_caixa_diario with the same role name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario")]
        public cash_caixa_diario cash_caixa_diario_destino
        {
            get
            {
                // Resolves through the association ending in 1, so it never returns the entity
                // held by cash_caixa_diario_origem unless the same entity was linked both ways.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario> cash_caixa_diario_destinoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario", value);
                }
            }
        }
    
        /// <summary>
        /// Collection side of a relationship. This entity can be related to many
        /// cash_folha_pagamento rows, and the RelationshipManager returns the live EntityCollection
        /// for them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_corrente_transferenciacash_folha_pagamento", "cash_folha_pagamento")]
        public EntityCollection<cash_folha_pagamento> cash_folha_pagamento
        {
            get
            {
                // Each call returns the RelationshipManager's collection for this association, so
                // items added to it are tracked as relationship changes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_folha_pagamento>("CashModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_folha_pagamento");
            }
            set
            {
                // A null assignment is ignored. A non-null collection goes through
                // InitializeRelatedCollection, which attaches a deserialized collection to this
                // entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_folha_pagamento>("CashModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "cash_folha_pagamento", value);
                }
            }
        }
    
        /// <summary>
        /// Destination account link, under the association name that starts with
        /// cash_conta_corrente. The origin link uses the reversed name, so the two are kept apart.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente")]
        public cash_conta_corrente cash_conta_corrente_destino
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente").Value = value;
            }
        }
        /// <summary>
        /// Exposes the destination account's EntityReference for loading or key access. It is
        /// hidden from designers, and a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_corrente> cash_conta_corrente_destinoReference
        {
            get
            {
                // Returns the same EntityReference whose Value backs cash_conta_corrente_destino.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente");
            }
            set
            {
                // A non-null value initializes the destination reference only. Null leaves the
                // current link unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente", value);
                }
            }
        }

        #endregion
    }
}
