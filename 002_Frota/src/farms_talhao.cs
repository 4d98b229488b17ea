/*
 * Defines an Entity Framework entity mapped to the FrotaModelo type farms_talhao. It has a short
 * key, codi_talhao, and nullable columns: a name, short codes, decimal areas and quantities, and
 * four dates. Every property setter follows the same order: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, and then a
 * partial Changed hook. This order lets the EntityObject base class track edits for an object
 * context. Instances come either from Createfarms_talhao, which fills only the key, or from
 * queries that build rows. The data contract attributes keep shared object references intact under
 * DataContractSerializer.
 */
namespace Frota
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="farms_talhao")]
    public partial class farms_talhao : EntityObject
    {
        #region Fábrica de Métodos
        /// <summary>
        /// Criar um novo objeto de farms_talhao.
        /// </summary>
        /// <param name="codi_talhao">Valor inicial da propriedade codi_talhao.</param>
        public static farms_talhao Createfarms_talhao(short codi_talhao)
        {
            // Only the key is required, so every other property starts null. For example,
            // Createfarms_talhao(5) gives codi_talhao 5, while nome_talhao, area_total and all
            // dates stay null.
            farms_talhao farms_talhao = new farms_talhao();
            // The assignment goes through the setter, so hooks and notifications fire. With 0 they
            // don't, because the backing field already holds 0 and the equality check skips
            // everything. The object isn't attached yet, so the tracker raises no key error here.
            farms_talhao.codi_talhao = codi_talhao;
            return farms_talhao;
        }
        #endregion
        #region Propriedades Primitivas
        /// <summary>
        /// EntityKeyProperty marks this as the entity key, and IsNullable=false makes it required.
        /// As Int16, keys range from -32768 to 32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_talhao
        {
            get
            {
                return _codi_talhao;
            }
            set
            {
                // Only this setter compares before writing, so setting 7 on an entity whose key is
                // already 7 fires no hooks or notifications. This matters because
                // ReportPropertyChanging refuses key changes on an entity a context already tracks
                // with a key. Re-assigning the same key therefore stays harmless, but a different
                // key must be set before attaching.
                if (_codi_talhao != value)
                {
                    // These are partial methods, so a call without an implementing declaration
                    // does nothing. An implementation sees the incoming value while the old one is
                    // still stored, and throwing there aborts the assignment.
                    OncodiTalhaoChanging(value);
                    // The changing notice must come before the write so the tracker can capture
                    // the original value. ReportPropertyChanged expects a matching earlier
                    // ReportPropertyChanging for the same property name.
                    ReportPropertyChanging("codi_talhao");
                    // For a non-nullable Int16, SetValidValue returns the value unchanged. The
                    // name argument only labels errors.
                    _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                    ReportPropertyChanged("codi_talhao");
                    OncodiTalhaoChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory, a setter or a query sets it.
        /// </summary>
        private global::System.Int16 _codi_talhao;
        partial void OncodiTalhaoChanging(global::System.Int16 value);
        partial void OncodiTalhaoChanged();
        
        /// <summary>
        /// Unlike the key, this setter and every later one skip the equality check. Assigning the
        /// same value again still runs both hooks and reports a change to the tracker.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_talhao
        {
            get
            {
                return _nome_talhao;
            }
            set
            {
                Onnome_talhaoChanging(value);
                ReportPropertyChanging("nome_talhao");
                // The true argument allows null, which matches IsNullable=true on the attribute
                // above. With false, SetValidValue would throw on null.
                _nome_talhao = StructuralObject.SetValidValue(value, true, "nome_talhao");
                ReportPropertyChanged("nome_talhao");
                Onnome_talhaoChanged();
            }
        }
        private global::System.String _nome_talhao;
        partial void Onnome_talhaoChanging(global::System.String value);
        partial void Onnome_talhaoChanged();
        
        /// <summary>
        /// For Nullable&lt;Int16&gt;, null means no value, and SetValidValue passes it through
        /// unchanged. codi_safra, codi_variedade and codi_categoria_semente follow the same pattern
        /// with their own hooks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                Oncodi_fazendaChanging(value);
                ReportPropertyChanging("codi_fazenda");
                // No lookup or range check happens here, so any short or null is stored as given.
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
                Oncodi_fazendaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
        partial void Oncodi_fazendaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_fazendaChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_variedade
        {
            get
            {
                return _codi_variedade;
            }
            set
            {
                Oncodi_variedadeChanging(value);
                ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                ReportPropertyChanged("codi_variedade");
                Oncodi_variedadeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_variedade;
        partial void Oncodi_variedadeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_variedadeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_categoria_semente
        {
            get
            {
                return _codi_categoria_semente;
            }
            set
            {
                Oncodi_categoria_sementeChanging(value);
                ReportPropertyChanging("codi_categoria_semente");
                _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                ReportPropertyChanged("codi_categoria_semente");
                Oncodi_categoria_sementeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_semente;
        partial void Oncodi_categoria_sementeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_categoria_sementeChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> area_total
        {
            get
            {
                return _area_total;
            }
            set
            {
                Onarea_totalChanging(value);
                ReportPropertyChanging("area_total");
                _area_total = StructuralObject.SetValidValue(value, "area_total");
                ReportPropertyChanged("area_total");
                Onarea_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _area_total;
        partial void Onarea_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onarea_totalChanged();
        
        /// <summary>
        /// Nothing ties this to area_total. For instance, area_plantada 120 with area_total 100 is
        /// stored as given, so any limit would have to live in Onarea_plantadaChanging.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> area_plantada
        {
            get
            {
                return _area_plantada;
            }
            set
            {
                Onarea_plantadaChanging(value);
                ReportPropertyChanging("area_plantada");
                _area_plantada = StructuralObject.SetValidValue(value, "area_plantada");
                ReportPropertyChanged("area_plantada");
                Onarea_plantadaChanged();
            }
        }
        private Nullable<global::System.Decimal> _area_plantada;
        partial void Onarea_plantadaChanging(Nullable<global::System.Decimal> value);
        partial void Onarea_plantadaChanged();
        
        /// <summary>
        /// Like the other quantities, negative values and null are accepted without checks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_kg_adubo
        {
            get
            {
                return _qtde_kg_adubo;
            }
            set
            {
                Onqtde_kg_aduboChanging(value);
                ReportPropertyChanging("qtde_kg_adubo");
                _qtde_kg_adubo = StructuralObject.SetValidValue(value, "qtde_kg_adubo");
                ReportPropertyChanged("qtde_kg_adubo");
                Onqtde_kg_aduboChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_adubo;
        partial void Onqtde_kg_aduboChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_kg_aduboChanged();
        
        /// <summary>
        /// No ordering check links the planting dates. data_final_plantio may hold a date earlier
        /// than data_inicio_plantio, and each DateTime keeps whatever Kind it was given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_plantio
        {
            get
            {
                return _data_inicio_plantio;
            }
            set
            {
                Ondata_inicio_plantioChanging(value);
                ReportPropertyChanging("data_inicio_plantio");
                // SetValidValue returns a nullable DateTime unchanged, so null clears the date.
                _data_inicio_plantio = StructuralObject.SetValidValue(value, "data_inicio_plantio");
                ReportPropertyChanged("data_inicio_plantio");
                Ondata_inicio_plantioChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_plantio;
        partial void Ondata_inicio_plantioChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_plantioChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_plantio
        {
            get
            {
                return _data_final_plantio;
            }
            set
            {
                Ondata_final_plantioChanging(value);
                ReportPropertyChanging("data_final_plantio");
                _data_final_plantio = StructuralObject.SetValidValue(value, "data_final_plantio");
                ReportPropertyChanged("data_final_plantio");
                Ondata_final_plantioChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_plantio;
        partial void Ondata_final_plantioChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_plantioChanged();
        
        /// <summary>
        /// The decimal type allows fractions, so 12.5 is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_saco_plantado
        {
            get
            {
                return _qtde_saco_plantado;
            }
            set
            {
                Onqtde_saco_plantadoChanging(value);
                ReportPropertyChanging("qtde_saco_plantado");
                _qtde_saco_plantado = StructuralObject.SetValidValue(value, "qtde_saco_plantado");
                ReportPropertyChanged("qtde_saco_plantado");
                Onqtde_saco_plantadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_saco_plantado;
        partial void Onqtde_saco_plantadoChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_saco_plantadoChanged();
        
        /// <summary>
        /// The harvest dates follow the same rules as the planting dates, with no check against
        /// each other or against the planting dates.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_colheita
        {
            get
            {
                return _data_inicio_colheita;
            }
            set
            {
                Ondata_inicio_colheitaChanging(value);
                ReportPropertyChanging("data_inicio_colheita");
                _data_inicio_colheita = StructuralObject.SetValidValue(value, "data_inicio_colheita");
                ReportPropertyChanged("data_inicio_colheita");
                Ondata_inicio_colheitaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_colheita;
        partial void Ondata_inicio_colheitaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_colheitaChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_colheita
        {
            get
            {
                return _data_final_colheita;
            }
            set
            {
                Ondata_final_colheitaChanging(value);
                ReportPropertyChanging("data_final_colheita");
                _data_final_colheita = StructuralObject.SetValidValue(value, "data_final_colheita");
                ReportPropertyChanged("data_final_colheita");
                Ondata_final_colheitaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_colheita;
        partial void Ondata_final_colheitaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_colheitaChanged();
        
        /// <summary>
        /// The last property works like the other quantities. Negative or null values pass, and a
        /// range rule would belong in Onqtde_kg_colhidoChanging, which can throw to block the
        /// assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_kg_colhido
        {
            get
            {
                return _qtde_kg_colhido;
            }
            set
            {
                Onqtde_kg_colhidoChanging(value);
                ReportPropertyChanging("qtde_kg_colhido");
                _qtde_kg_colhido = StructuralObject.SetValidValue(value, "qtde_kg_colhido");
                ReportPropertyChanged("qtde_kg_colhido");
                // The Changed hook runs after ReportPropertyChanged. An implementation there sees
                // the new value already stored and the tracker already informed, so throwing there
                // doesn't restore the old value.
                Onqtde_kg_colhidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_colhido;
        /// <summary>
        /// Like every hook declaration in this class, it needs an implementing declaration
        /// elsewhere in the partial class before it does anything.
        /// </summary>
        partial void Onqtde_kg_colhidoChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_kg_colhidoChanged();
        #endregion
    
    }
}
