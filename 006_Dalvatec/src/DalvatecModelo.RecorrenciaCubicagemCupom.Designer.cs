using System;

namespace Dalvatec
{
    #region EntityObjects

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_contrato_recorrencia_item")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_contrato_recorrencia_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_contrato_recorrencia_item object.
        /// </summary>
        /// <param name="codi_contrato_recorrencia_item">Initial value of the codi_contrato_recorrencia_item property.</param>
        /// <param name="perc_comissao">Initial value of the perc_comissao property.</param>
        /// <param name="valo_recorrencia">Initial value of the valo_recorrencia property.</param>
        public static ralritor_contrato_recorrencia_item Createsupra_contrato_recorrencia_item(global::System.Int32 codi_contrato_recorrencia_item, global::System.Decimal perc_comissao, global::System.Decimal valo_recorrencia)
        {
            // The factory fills only the non-nullable properties: the key, the commission
            // percentage and the recurrence amount. Everything else starts as null. The object is
            // not attached to any context here; the caller must add it before saving.
            ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item = new ralritor_contrato_recorrencia_item();
            ralritor_contrato_recorrencia_item.codi_contrato_recorrencia_item = codi_contrato_recorrencia_item;
            ralritor_contrato_recorrencia_item.perc_comissao = perc_comissao;
            ralritor_contrato_recorrencia_item.valo_recorrencia = valo_recorrencia;
            return ralritor_contrato_recorrencia_item;
        }

        #endregion

        #region Primitive Properties

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_contrato_recorrencia_item
        {
            get
            {
                return _codi_contrato_recorrencia_item;
            }
            set
            {
                // This is the entity key, so the setter runs only when the value actually differs.
                // Assigning the same key again raises no change events, and Entity Framework does
                // not treat it as a modification of the key. Assigning a different key to an
                // entity the context already tracks is rejected by the change tracker. Set the key
                // only before the object is attached or added.
                if (_codi_contrato_recorrencia_item != value)
                {
                    // Order matters. The partial Changing hook sees the new value while the field
                    // still holds the old one, and ReportPropertyChanging lets the tracker record
                    // the original value before the assignment. Moving the assignment earlier
                    // would lose the original value used for the update.
                    Oncodi_contrato_recorrencia_itemChanging(value);
                    ReportPropertyChanging("codi_contrato_recorrencia_item");
                    // SetValidValue for a non-nullable Int32 returns the value unchanged. The call
                    // stays for uniformity with the nullable and string properties, where it does
                    // validate.
                    _codi_contrato_recorrencia_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia_item");
                    // ReportPropertyChanged must follow the assignment so the tracker marks the
                    // property modified and listeners read the new value.
                    ReportPropertyChanged("codi_contrato_recorrencia_item");
                    Oncodi_contrato_recorrencia_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_contrato_recorrencia_item;
        partial void Oncodi_contrato_recorrencia_itemChanging(global::System.Int32 value);
        partial void Oncodi_contrato_recorrencia_itemChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_contrato_recorrencia
        {
            get
            {
                return _codi_contrato_recorrencia;
            }
            set
            {
                // Non-key setters have no equality guard. Assigning the current value still raises
                // the Changing and Changed notifications and marks the property modified.
                Oncodi_contrato_recorrenciaChanging(value);
                ReportPropertyChanging("codi_contrato_recorrencia");
                // A null here is accepted because the column is declared IsNullable=true. Null
                // clears the link to the recurring contract.
                _codi_contrato_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                ReportPropertyChanged("codi_contrato_recorrencia");
                Oncodi_contrato_recorrenciaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_contrato_recorrencia;
        partial void Oncodi_contrato_recorrenciaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_contrato_recorrenciaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_comissao
        {
            get
            {
                return _perc_comissao;
            }
            set
            {
                Onperc_comissaoChanging(value);
                ReportPropertyChanging("perc_comissao");
                // Decimal is stored as given, with no rounding or range check. Precision and scale
                // are enforced only by the database column when saving. For example, 12.345 stays
                // 12.345 in memory even if the column keeps two decimals.
                _perc_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_comissao");
                ReportPropertyChanged("perc_comissao");
                Onperc_comissaoChanged();
            }
        }
        private global::System.Decimal _perc_comissao;
        partial void Onperc_comissaoChanging(global::System.Decimal value);
        partial void Onperc_comissaoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_recorrencia
        {
            get
            {
                return _valo_recorrencia;
            }
            set
            {
                Onvalo_recorrenciaChanging(value);
                ReportPropertyChanging("valo_recorrencia");
                // The column is not nullable, so a new object built without the factory holds 0
                // here until set, and 0 is what gets saved.
                _valo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recorrencia");
                ReportPropertyChanged("valo_recorrencia");
                Onvalo_recorrenciaChanged();
            }
        }
        private global::System.Decimal _valo_recorrencia;
        partial void Onvalo_recorrenciaChanging(global::System.Decimal value);
        partial void Onvalo_recorrenciaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_recorrencia
        {
            get
            {
                return _data_inicio_recorrencia;
            }
            set
            {
                Ondata_inicio_recorrenciaChanging(value);
                ReportPropertyChanging("data_inicio_recorrencia");
                // Start and end dates are independent properties. Nothing here checks that the
                // start falls on or before the end, and either may be null.
                _data_inicio_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_inicio_recorrencia");
                ReportPropertyChanged("data_inicio_recorrencia");
                Ondata_inicio_recorrenciaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_recorrencia;
        partial void Ondata_inicio_recorrenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_recorrenciaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_recorrencia
        {
            get
            {
                return _data_final_recorrencia;
            }
            set
            {
                Ondata_final_recorrenciaChanging(value);
                ReportPropertyChanging("data_final_recorrencia");
                _data_final_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_final_recorrencia");
                ReportPropertyChanged("data_final_recorrencia");
                Ondata_final_recorrenciaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_recorrencia;
        partial void Ondata_final_recorrenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_final_recorrenciaChanged();

        #endregion

    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_cubicagem_produto")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_cubicagem_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_cubicagem_produto object.
        /// </summary>
        /// <param name="codi_cubicagem_produto">Initial value of the codi_cubicagem_produto property.</param>
        public static ralritor_cubicagem_produto Createsupra_cubicagem_produto(global::System.Int32 codi_cubicagem_produto)
        {
            // Only the key is required. All dimension columns are nullable and begin as null.
            ralritor_cubicagem_produto ralritor_cubicagem_produto = new ralritor_cubicagem_produto();
            ralritor_cubicagem_produto.codi_cubicagem_produto = codi_cubicagem_produto;
            return ralritor_cubicagem_produto;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cubicagem_produto
        {
            get
            {
                return _codi_cubicagem_produto;
            }
            set
            {
                if (_codi_cubicagem_produto != value)
                {
                    Oncodi_cubicagem_produtoChanging(value);
                    ReportPropertyChanging("codi_cubicagem_produto");
                    _codi_cubicagem_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cubicagem_produto");
                    ReportPropertyChanged("codi_cubicagem_produto");
                    Oncodi_cubicagem_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_cubicagem_produto;
        partial void Oncodi_cubicagem_produtoChanging(global::System.Int32 value);
        partial void Oncodi_cubicagem_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> comp_peca_metro
        {
            get
            {
                return _comp_peca_metro;
            }
            set
            {
                Oncomp_peca_metroChanging(value);
                ReportPropertyChanging("comp_peca_metro");
                // Dimensions are plain nullable decimals in metres. Zero and negative values pass
                // the setter unchanged.
                _comp_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
                Oncomp_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_peca_metro;
        partial void Oncomp_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Oncomp_peca_metroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> larg_peca_metro
        {
            get
            {
                return _larg_peca_metro;
            }
            set
            {
                Onlarg_peca_metroChanging(value);
                ReportPropertyChanging("larg_peca_metro");
                _larg_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "larg_peca_metro");
                ReportPropertyChanged("larg_peca_metro");
                Onlarg_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_peca_metro;
        partial void Onlarg_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onlarg_peca_metroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> altu_peca_metro
        {
            get
            {
                return _altu_peca_metro;
            }
            set
            {
                Onaltu_peca_metroChanging(value);
                ReportPropertyChanging("altu_peca_metro");
                _altu_peca_metro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "altu_peca_metro");
                ReportPropertyChanged("altu_peca_metro");
                Onaltu_peca_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_peca_metro;
        partial void Onaltu_peca_metroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onaltu_peca_metroChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> tota_peca_metro_cubico
        {
            get
            {
                return _tota_peca_metro_cubico;
            }
            set
            {
                Ontota_peca_metro_cubicoChanging(value);
                ReportPropertyChanging("tota_peca_metro_cubico");
                // The total volume is stored, not computed. Changing length, width or height does
                // not update it. For example, 2 × 0.5 × 0.3 gives 0.3 cubic metres only if the
                // caller sets that value itself. Until then the total keeps whatever it held
                // before.
                _tota_peca_metro_cubico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tota_peca_metro_cubico");
                ReportPropertyChanged("tota_peca_metro_cubico");
                Ontota_peca_metro_cubicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _tota_peca_metro_cubico;
        partial void Ontota_peca_metro_cubicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontota_peca_metro_cubicoChanged();

        #endregion

    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_cupom_sorteio")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_cupom_sorteio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_cupom_sorteio object.
        /// </summary>
        /// <param name="codi_cupom_sorteio">Initial value of the codi_cupom_sorteio property.</param>
        public static ralritor_cupom_sorteio Createsupra_cupom_sorteio(global::System.Int32 codi_cupom_sorteio)
        {
            // Only the coupon key is required. The promotion, number, names, date and time all
            // start as null.
            ralritor_cupom_sorteio ralritor_cupom_sorteio = new ralritor_cupom_sorteio();
            ralritor_cupom_sorteio.codi_cupom_sorteio = codi_cupom_sorteio;
            return ralritor_cupom_sorteio;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cupom_sorteio
        {
            get
            {
                return _codi_cupom_sorteio;
            }
            set
            {
                if (_codi_cupom_sorteio != value)
                {
                    Oncodi_cupom_sorteioChanging(value);
                    ReportPropertyChanging("codi_cupom_sorteio");
                    _codi_cupom_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cupom_sorteio");
                    ReportPropertyChanged("codi_cupom_sorteio");
                    Oncodi_cupom_sorteioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cupom_sorteio;
        partial void Oncodi_cupom_sorteioChanging(global::System.Int32 value);
        partial void Oncodi_cupom_sorteioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_promocao_sorteio
        {
            get
            {
                return _codi_promocao_sorteio;
            }
            set
            {
                Oncodi_promocao_sorteioChanging(value);
                ReportPropertyChanging("codi_promocao_sorteio");
                // The promotion code is Int16, so values outside −32768..32767 cannot be assigned.
                // A wider database value fails when it is materialised, not here.
                _codi_promocao_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_promocao_sorteio");
                ReportPropertyChanged("codi_promocao_sorteio");
                Oncodi_promocao_sorteioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_promocao_sorteio;
        partial void Oncodi_promocao_sorteioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_promocao_sorteioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_cupom_sorteio
        {
            get
            {
                return _nume_cupom_sorteio;
            }
            set
            {
                Onnume_cupom_sorteioChanging(value);
                ReportPropertyChanging("nume_cupom_sorteio");
                // The coupon number is nullable and not unique at this level. Any uniqueness per
                // promotion has to come from the database.
                _nume_cupom_sorteio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_cupom_sorteio");
                ReportPropertyChanged("nume_cupom_sorteio");
                Onnume_cupom_sorteioChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_cupom_sorteio;
        partial void Onnume_cupom_sorteioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_cupom_sorteioChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_participante
        {
            get
            {
                return _nome_participante;
            }
            set
            {
                Onnome_participanteChanging(value);
                ReportPropertyChanging("nome_participante");
                // The true argument allows null for this string column. An empty string is kept as
                // an empty string and is not turned into null. Length limits are not checked here;
                // they surface only on save.
                _nome_participante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_participante");
                ReportPropertyChanged("nome_participante");
                Onnome_participanteChanged();
            }
        }
        private global::System.String _nome_participante;
        partial void Onnome_participanteChanging(global::System.String value);
        partial void Onnome_participanteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_dependente
        {
            get
            {
                return _nome_dependente;
            }
            set
            {
                Onnome_dependenteChanging(value);
                ReportPropertyChanging("nome_dependente");
                // The dependant name follows the same nullable rule as the participant name, so
                // null and empty are distinct stored values.
                _nome_dependente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_dependente");
                ReportPropertyChanged("nome_dependente");
                Onnome_dependenteChanged();
            }
        }
        private global::System.String _nome_dependente;
        partial void Onnome_dependenteChanging(global::System.String value);
        partial void Onnome_dependenteChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cupom
        {
            get
            {
                return _data_cupom;
            }
            set
            {
                Ondata_cupomChanging(value);
                ReportPropertyChanging("data_cupom");
                // Date and time are kept in separate properties. Any time part carried by this
                // DateTime is not combined with hora_cupom by this class.
                _data_cupom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_cupom");
                ReportPropertyChanged("data_cupom");
                Ondata_cupomChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cupom;
        partial void Ondata_cupomChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cupomChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_cupom
        {
            get
            {
                return _hora_cupom;
            }
            set
            {
                Onhora_cupomChanging(value);
                ReportPropertyChanging("hora_cupom");
                // TimeSpan holds a time of day. Nothing here rejects negative spans or spans of 24
                // hours or more. The database column decides what is accepted.
                _hora_cupom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_cupom");
                ReportPropertyChanged("hora_cupom");
                Onhora_cupomChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_cupom;
        partial void Onhora_cupomChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_cupomChanged();

        #endregion

    }

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_departamento_produto")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ralritor_departamento_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_departamento_produto object.
        /// </summary>
        /// <param name="codi_departamento_produto">Initial value of the codi_departamento_produto property.</param>
        /// <param name="codi_redu_conta_contabil">Initial value of the codi_redu_conta_contabil property.</param>
        public static ralritor_departamento_produto Createsupra_departamento_produto(global::System.Int16 codi_departamento_produto, global::System.Int32 codi_redu_conta_contabil)
        {
            // The factory requires the Int16 key and the Int32 accounting code, the only
            // non-nullable properties. All tax and per-company account links start as null.
            ralritor_departamento_produto ralritor_departamento_produto = new ralritor_departamento_produto();
            ralritor_departamento_produto.codi_departamento_produto = codi_departamento_produto;
            ralritor_departamento_produto.codi_redu_conta_contabil = codi_redu_conta_contabil;
            return ralritor_departamento_produto;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                // The department key is Int16, so at most 32767 positive codes fit. The guard
                // keeps reassigning the same key from raising change events.
                if (_codi_departamento_produto != value)
                {
                    Oncodi_departamento_produtoChanging(value);
                    ReportPropertyChanging("codi_departamento_produto");
                    _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                    ReportPropertyChanged("codi_departamento_produto");
                    Oncodi_departamento_produtoChanged();
                }
            }
        }
        private global::System.Int16 _codi_departamento_produto;
        partial void Oncodi_departamento_produtoChanging(global::System.Int16 value);
        partial void Oncodi_departamento_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_departamento_produto
        {
            get
            {
                return _nome_departamento_produto;
            }
            set
            {
                Onnome_departamento_produtoChanging(value);
                ReportPropertyChanging("nome_departamento_produto");
                // The department name may be null because the second argument permits it.
                _nome_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_departamento_produto");
                ReportPropertyChanged("nome_departamento_produto");
                Onnome_departamento_produtoChanged();
            }
        }
        private global::System.String _nome_departamento_produto;
        partial void Onnome_departamento_produtoChanging(global::System.String value);
        partial void Onnome_departamento_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_grupo_produto
        {
            get
            {
                return _codi_grupo_produto;
            }
            set
            {
                Oncodi_grupo_produtoChanging(value);
                ReportPropertyChanging("codi_grupo_produto");
                // Group, tax combination, NCM default and PIS/COFINS nature codes are all nullable
                // Int16 links. Null means no link, and the setter does not check that the
                // referenced row exists.
                _codi_grupo_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_grupo_produto");
                ReportPropertyChanged("codi_grupo_produto");
                Oncodi_grupo_produtoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_grupo_produto;
        partial void Oncodi_grupo_produtoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_grupo_produtoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                Oncodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Oncodi_combinacao_tributariaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_combinacao_tributariaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ncm_padrao
        {
            get
            {
                return _codi_ncm_padrao;
            }
            set
            {
                Oncodi_ncm_padraoChanging(value);
                ReportPropertyChanging("codi_ncm_padrao");
                _codi_ncm_padrao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ncm_padrao");
                ReportPropertyChanged("codi_ncm_padrao");
                Oncodi_ncm_padraoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_ncm_padrao;
        partial void Oncodi_ncm_padraoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ncm_padraoChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                Oncodi_natureza_receita_pis_cofinsChanging(value);
                ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                ReportPropertyChanged("codi_natureza_receita_pis_cofins");
                Oncodi_natureza_receita_pis_cofinsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
        partial void Oncodi_natureza_receita_pis_cofinsChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_natureza_receita_pis_cofinsChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda
        {
            get
            {
                return _codi_conta_operacional_venda;
            }
            set
            {
                Oncodi_conta_operacional_vendaChanging(value);
                ReportPropertyChanging("codi_conta_operacional_venda");
                // The unsuffixed sales account and cost centre pair sits alongside the numbered
                // _emp pairs. The shown code does not link or fall back between them, so each pair
                // is read and written on its own.
                _codi_conta_operacional_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda");
                ReportPropertyChanged("codi_conta_operacional_venda");
                Oncodi_conta_operacional_vendaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda;
        partial void Oncodi_conta_operacional_vendaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_vendaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda
        {
            get
            {
                return _codi_centro_custo_venda;
            }
            set
            {
                Oncodi_centro_custo_vendaChanging(value);
                ReportPropertyChanging("codi_centro_custo_venda");
                // Each cost centre is set independently of its matching operational account, so
                // one may be null while the other is set.
                _codi_centro_custo_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda");
                ReportPropertyChanged("codi_centro_custo_venda");
                Oncodi_centro_custo_vendaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda;
        partial void Oncodi_centro_custo_vendaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_vendaChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp1
        {
            get
            {
                return _codi_conta_operacional_venda_emp1;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp1Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp1");
                // Companies one to six each have an account and cost centre pair. Adding a company
                // means adding a new pair of properties and columns, since these are fixed fields
                // rather than a collection.
                _codi_conta_operacional_venda_emp1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp1");
                ReportPropertyChanged("codi_conta_operacional_venda_emp1");
                Oncodi_conta_operacional_venda_emp1Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp1;
        partial void Oncodi_conta_operacional_venda_emp1Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp1Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp1
        {
            get
            {
                return _codi_centro_custo_venda_emp1;
            }
            set
            {
                Oncodi_centro_custo_venda_emp1Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp1");
                _codi_centro_custo_venda_emp1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp1");
                ReportPropertyChanged("codi_centro_custo_venda_emp1");
                Oncodi_centro_custo_venda_emp1Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp1;
        partial void Oncodi_centro_custo_venda_emp1Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp1Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp2
        {
            get
            {
                return _codi_conta_operacional_venda_emp2;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp2Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp2");
                _codi_conta_operacional_venda_emp2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp2");
                ReportPropertyChanged("codi_conta_operacional_venda_emp2");
                Oncodi_conta_operacional_venda_emp2Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp2;
        partial void Oncodi_conta_operacional_venda_emp2Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp2Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp2
        {
            get
            {
                return _codi_centro_custo_venda_emp2;
            }
            set
            {
                Oncodi_centro_custo_venda_emp2Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp2");
                _codi_centro_custo_venda_emp2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp2");
                ReportPropertyChanged("codi_centro_custo_venda_emp2");
                Oncodi_centro_custo_venda_emp2Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp2;
        partial void Oncodi_centro_custo_venda_emp2Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp2Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp3
        {
            get
            {
                return _codi_conta_operacional_venda_emp3;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp3Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp3");
                _codi_conta_operacional_venda_emp3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp3");
                ReportPropertyChanged("codi_conta_operacional_venda_emp3");
                Oncodi_conta_operacional_venda_emp3Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp3;
        partial void Oncodi_conta_operacional_venda_emp3Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp3Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp3
        {
            get
            {
                return _codi_centro_custo_venda_emp3;
            }
            set
            {
                Oncodi_centro_custo_venda_emp3Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp3");
                _codi_centro_custo_venda_emp3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp3");
                ReportPropertyChanged("codi_centro_custo_venda_emp3");
                Oncodi_centro_custo_venda_emp3Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp3;
        partial void Oncodi_centro_custo_venda_emp3Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp3Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp4
        {
            get
            {
                return _codi_conta_operacional_venda_emp4;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp4Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp4");
                _codi_conta_operacional_venda_emp4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp4");
                ReportPropertyChanged("codi_conta_operacional_venda_emp4");
                Oncodi_conta_operacional_venda_emp4Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp4;
        partial void Oncodi_conta_operacional_venda_emp4Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp4Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp4
        {
            get
            {
                return _codi_centro_custo_venda_emp4;
            }
            set
            {
                Oncodi_centro_custo_venda_emp4Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp4");
                _codi_centro_custo_venda_emp4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp4");
                ReportPropertyChanged("codi_centro_custo_venda_emp4");
                Oncodi_centro_custo_venda_emp4Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp4;
        partial void Oncodi_centro_custo_venda_emp4Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp4Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp5
        {
            get
            {
                return _codi_conta_operacional_venda_emp5;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp5Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp5");
                _codi_conta_operacional_venda_emp5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp5");
                ReportPropertyChanged("codi_conta_operacional_venda_emp5");
                Oncodi_conta_operacional_venda_emp5Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp5;
        partial void Oncodi_conta_operacional_venda_emp5Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp5Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp5
        {
            get
            {
                return _codi_centro_custo_venda_emp5;
            }
            set
            {
                Oncodi_centro_custo_venda_emp5Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp5");
                _codi_centro_custo_venda_emp5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp5");
                ReportPropertyChanged("codi_centro_custo_venda_emp5");
                Oncodi_centro_custo_venda_emp5Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp5;
        partial void Oncodi_centro_custo_venda_emp5Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp5Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional_venda_emp6
        {
            get
            {
                return _codi_conta_operacional_venda_emp6;
            }
            set
            {
                Oncodi_conta_operacional_venda_emp6Changing(value);
                ReportPropertyChanging("codi_conta_operacional_venda_emp6");
                _codi_conta_operacional_venda_emp6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_venda_emp6");
                ReportPropertyChanged("codi_conta_operacional_venda_emp6");
                Oncodi_conta_operacional_venda_emp6Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_venda_emp6;
        partial void Oncodi_conta_operacional_venda_emp6Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_venda_emp6Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo_venda_emp6
        {
            get
            {
                return _codi_centro_custo_venda_emp6;
            }
            set
            {
                Oncodi_centro_custo_venda_emp6Changing(value);
                ReportPropertyChanging("codi_centro_custo_venda_emp6");
                _codi_centro_custo_venda_emp6 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo_venda_emp6");
                ReportPropertyChanged("codi_centro_custo_venda_emp6");
                Oncodi_centro_custo_venda_emp6Changed();
            }
        }
        private Nullable<global::System.Int16> _codi_centro_custo_venda_emp6;
        partial void Oncodi_centro_custo_venda_emp6Changing(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_centro_custo_venda_emp6Changed();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_redu_conta_contabil
        {
            get
            {
                return _codi_redu_conta_contabil;
            }
            set
            {
                Oncodi_redu_conta_contabilChanging(value);
                ReportPropertyChanging("codi_redu_conta_contabil");
                // This is the only non-nullable link besides the key. A department created with
                // new instead of the factory holds 0 here until assigned, and 0 is saved as is.
                _codi_redu_conta_contabil = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_redu_conta_contabil");
                ReportPropertyChanged("codi_redu_conta_contabil");
                Oncodi_redu_conta_contabilChanged();
            }
        }
        private global::System.Int32 _codi_redu_conta_contabil;
        partial void Oncodi_redu_conta_contabilChanging(global::System.Int32 value);
        partial void Oncodi_redu_conta_contabilChanged();

        #endregion

    }

    #endregion

}
