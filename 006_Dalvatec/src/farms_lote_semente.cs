/*
 * Defines farms_lote_semente, an Entity Framework EntityObject whose properties each wrap a
 * private backing field and carry their key and nullability flags in EdmScalarPropertyAttribute.
 * Every setter follows the same three steps: ReportPropertyChanging, then
 * StructuralObject.SetValidValue into the field, then ReportPropertyChanged. That lets the
 * ObjectContext change tracker and any PropertyChanging or PropertyChanged listeners see each
 * assignment. The static factory is the one place that fills the key and all non-nullable columns
 * together, and every other property starts at its type's default. DataMember on each property,
 * together with the Serializable and DataContract attributes, lets the object cross WCF or binary
 * serialization with its values.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec {
    /// <summary>
    /// Entity Framework maps this class to the farms_lote_semente entity in the DalvatecModelo
    /// conceptual model. Renaming the class or changing these attribute values breaks that mapping
    /// at runtime, not at compile time.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_lote_semente")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_lote_semente : EntityObject {
        /// <summary>
        /// Builds a detached entity with the key and the seven other properties marked
        /// IsNullable=false set from the arguments; every nullable property stays null. The object
        /// is not added to any context, so the caller must add it, for example through AddObject on
        /// an ObjectContext, before SaveChanges can insert it. Each assignment goes through the
        /// property setters, but no listener can be attached yet. Example:
        /// Createfarms_lote_semente(1, false, 10, 0, 0, 0, 0, 10) stores each qtde_bag value
        /// exactly as passed, and nothing here checks how they relate.
        /// </summary>
        public static farms_lote_semente Createfarms_lote_semente(short codi_lote_semente, bool stat_bag, int qtde_bag_inicial, int qtde_bag_saida_embarque, int qtde_bag_reprovado, int qtde_bag_cortado, int qtde_bag_saida_plantio, int qtde_bag_disponivel) {
            farms_lote_semente farms_lote_semente = new farms_lote_semente();
            farms_lote_semente.codi_lote_semente = codi_lote_semente;
            farms_lote_semente.stat_bag = stat_bag;
            farms_lote_semente.qtde_bag_inicial = qtde_bag_inicial;
            farms_lote_semente.qtde_bag_saida_embarque = qtde_bag_saida_embarque;
            farms_lote_semente.qtde_bag_reprovado = qtde_bag_reprovado;
            farms_lote_semente.qtde_bag_cortado = qtde_bag_cortado;
            farms_lote_semente.qtde_bag_saida_plantio = qtde_bag_saida_plantio;
            farms_lote_semente.qtde_bag_disponivel = qtde_bag_disponivel;
            return farms_lote_semente;
        }
        /// <summary>
        /// Entity key: the ObjectStateManager identifies the entity by this short, so values are
        /// limited to -32768..32767. Attaching two instances with the same value to one context
        /// throws.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_lote_semente {
            get {
                return _codi_lote_semente;
            }
            set {
                // Unlike the other setters, this one does nothing when the value is unchanged.
                // Entity Framework rejects a key change on an entity it tracks as Unchanged or
                // Modified, so setting 5 again on a tracked entity whose key is 5 must not reach
                // ReportPropertyChanging. Assigning 6 over 5 on such an entity still throws there.
                if (_codi_lote_semente != value) {
                    ReportPropertyChanging("codi_lote_semente");
                    // For a non-nullable short, SetValidValue has no null to reject and returns
                    // the value unchanged; the call keeps the same setter shape as every other
                    // property.
                    _codi_lote_semente = StructuralObject.SetValidValue(value, "codi_lote_semente");
                    ReportPropertyChanged("codi_lote_semente");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. Writing it directly from inside the class would skip both
        /// notifications, so the tracker would not see the change.
        /// </summary>
        private short _codi_lote_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_lote_semente {
            get {
                return _nume_lote_semente;
            }
            set {
                // Non-key setters have no equality guard, so assigning the current value still
                // raises both notifications and reports the property to the tracker as changed.
                ReportPropertyChanging("nume_lote_semente");
                // The true argument allows null. With false, SetValidValue would throw a
                // ConstraintException on null, so this flag must stay in step with IsNullable=true
                // on the attribute above.
                _nume_lote_semente = StructuralObject.SetValidValue(value, true, "nume_lote_semente");
                ReportPropertyChanged("nume_lote_semente");
            }
        }
        private string _nume_lote_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string stat_lote {
            get {
                return _stat_lote;
            }
            set {
                // This class applies no length or content check to the string; any limit comes
                // from the store column when SaveChanges runs.
                ReportPropertyChanging("stat_lote");
                _stat_lote = StructuralObject.SetValidValue(value, true, "stat_lote");
                ReportPropertyChanged("stat_lote");
            }
        }
        private string _stat_lote;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_registro_mapa {
            get {
                return _nume_registro_mapa;
            }
            set {
                ReportPropertyChanging("nume_registro_mapa");
                _nume_registro_mapa = StructuralObject.SetValidValue(value, true, "nume_registro_mapa");
                ReportPropertyChanged("nume_registro_mapa");
            }
        }
        private string _nume_registro_mapa;
    
        /// <summary>
        /// Nullable DateTime, so null is saved as NULL. Readers must check HasValue before reading
        /// .Value, which throws InvalidOperationException when no date is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_lote_semente {
            get {
                return _data_lote_semente;
            }
            set {
                ReportPropertyChanging("data_lote_semente");
                _data_lote_semente = StructuralObject.SetValidValue(value, "data_lote_semente");
                ReportPropertyChanged("data_lote_semente");
            }
        }
        private Nullable<System.DateTime> _data_lote_semente;
    
        /// <summary>
        /// Nullable short holding another row's number. This class declares no navigation property,
        /// so the value is kept as a bare number, and nothing here checks that a matching row
        /// exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_produtor {
            get {
                return _codi_produtor;
            }
            set {
                ReportPropertyChanging("codi_produtor");
                _codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                ReportPropertyChanged("codi_produtor");
            }
        }
        private Nullable<short> _codi_produtor;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_talhao {
            get {
                return _codi_talhao;
            }
            set {
                ReportPropertyChanging("codi_talhao");
                _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                ReportPropertyChanged("codi_talhao");
            }
        }
        private Nullable<short> _codi_talhao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_cooperado {
            get {
                return _codi_cooperado;
            }
            set {
                ReportPropertyChanging("codi_cooperado");
                _codi_cooperado = StructuralObject.SetValidValue(value, "codi_cooperado");
                ReportPropertyChanged("codi_cooperado");
            }
        }
        private Nullable<short> _codi_cooperado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_safra {
            get {
                return _codi_safra;
            }
            set {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<short> _codi_safra;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_armazem_proprio {
            get {
                return _codi_armazem_proprio;
            }
            set {
                ReportPropertyChanging("codi_armazem_proprio");
                _codi_armazem_proprio = StructuralObject.SetValidValue(value, "codi_armazem_proprio");
                ReportPropertyChanged("codi_armazem_proprio");
            }
        }
        private Nullable<short> _codi_armazem_proprio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_variedade {
            get {
                return _codi_variedade;
            }
            set {
                ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                ReportPropertyChanged("codi_variedade");
            }
        }
        private Nullable<short> _codi_variedade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_peneira {
            get {
                return _codi_peneira;
            }
            set {
                ReportPropertyChanging("codi_peneira");
                _codi_peneira = StructuralObject.SetValidValue(value, "codi_peneira");
                ReportPropertyChanged("codi_peneira");
            }
        }
        private Nullable<short> _codi_peneira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_categoria_semente {
            get {
                return _codi_categoria_semente;
            }
            set {
                ReportPropertyChanging("codi_categoria_semente");
                _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                ReportPropertyChanged("codi_categoria_semente");
            }
        }
        private Nullable<short> _codi_categoria_semente;
    
        /// <summary>
        /// IsNullable=true tells Entity Framework that the conceptual model accepts null here, so
        /// an entity saved without this value passes model validation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_boletim_analise_item {
            get {
                return _codi_boletim_analise_item;
            }
            set {
                ReportPropertyChanging("codi_boletim_analise_item");
                _codi_boletim_analise_item = StructuralObject.SetValidValue(value, "codi_boletim_analise_item");
                ReportPropertyChanged("codi_boletim_analise_item");
            }
        }
        private Nullable<short> _codi_boletim_analise_item;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_termo_conformidade {
            get {
                return _codi_termo_conformidade;
            }
            set {
                ReportPropertyChanging("codi_termo_conformidade");
                _codi_termo_conformidade = StructuralObject.SetValidValue(value, "codi_termo_conformidade");
                ReportPropertyChanged("codi_termo_conformidade");
            }
        }
        private Nullable<short> _codi_termo_conformidade;
    
        /// <summary>
        /// Nullable decimal, so lifted arithmetic propagates null. For example, peso_mil_semente *
        /// 2 with no value set yields null, not 0, and callers need GetValueOrDefault or a HasValue
        /// check to get a number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> peso_mil_semente {
            get {
                return _peso_mil_semente;
            }
            set {
                ReportPropertyChanging("peso_mil_semente");
                _peso_mil_semente = StructuralObject.SetValidValue(value, "peso_mil_semente");
                ReportPropertyChanged("peso_mil_semente");
            }
        }
        private Nullable<decimal> _peso_mil_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> peso_saco_semente {
            get {
                return _peso_saco_semente;
            }
            set {
                ReportPropertyChanging("peso_saco_semente");
                _peso_saco_semente = StructuralObject.SetValidValue(value, "peso_saco_semente");
                ReportPropertyChanged("peso_saco_semente");
            }
        }
        private Nullable<decimal> _peso_saco_semente;
    
        /// <summary>
        /// Decimal holds base-10 fractions exactly, so 0.1 + 0.2 gives exactly 0.3, which double
        /// would not. The store column's precision and scale may still round the value on save.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_semente_saco {
            get {
                return _qtde_semente_saco;
            }
            set {
                ReportPropertyChanging("qtde_semente_saco");
                _qtde_semente_saco = StructuralObject.SetValidValue(value, "qtde_semente_saco");
                ReportPropertyChanged("qtde_semente_saco");
            }
        }
        private Nullable<decimal> _qtde_semente_saco;
    
        /// <summary>
        /// The qtde_saco quantities are nullable decimals, while the matching qtde_bag quantities
        /// further down are non-nullable ints. A factory-built entity therefore has its qtde_bag
        /// values set but its qtde_saco values null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_inicial {
            get {
                return _qtde_saco_inicial;
            }
            set {
                ReportPropertyChanging("qtde_saco_inicial");
                _qtde_saco_inicial = StructuralObject.SetValidValue(value, "qtde_saco_inicial");
                ReportPropertyChanged("qtde_saco_inicial");
            }
        }
        private Nullable<decimal> _qtde_saco_inicial;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_saida_embarque {
            get {
                return _qtde_saco_saida_embarque;
            }
            set {
                ReportPropertyChanging("qtde_saco_saida_embarque");
                _qtde_saco_saida_embarque = StructuralObject.SetValidValue(value, "qtde_saco_saida_embarque");
                ReportPropertyChanged("qtde_saco_saida_embarque");
            }
        }
        private Nullable<decimal> _qtde_saco_saida_embarque;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_reprovado {
            get {
                return _qtde_saco_reprovado;
            }
            set {
                ReportPropertyChanging("qtde_saco_reprovado");
                _qtde_saco_reprovado = StructuralObject.SetValidValue(value, "qtde_saco_reprovado");
                ReportPropertyChanged("qtde_saco_reprovado");
            }
        }
        private Nullable<decimal> _qtde_saco_reprovado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_cortado {
            get {
                return _qtde_saco_cortado;
            }
            set {
                ReportPropertyChanging("qtde_saco_cortado");
                _qtde_saco_cortado = StructuralObject.SetValidValue(value, "qtde_saco_cortado");
                ReportPropertyChanged("qtde_saco_cortado");
            }
        }
        private Nullable<decimal> _qtde_saco_cortado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_saida_plantio {
            get {
                return _qtde_saco_saida_plantio;
            }
            set {
                ReportPropertyChanging("qtde_saco_saida_plantio");
                _qtde_saco_saida_plantio = StructuralObject.SetValidValue(value, "qtde_saco_saida_plantio");
                ReportPropertyChanged("qtde_saco_saida_plantio");
            }
        }
        private Nullable<decimal> _qtde_saco_saida_plantio;
    
        /// <summary>
        /// Stored exactly as given; no setter in this class derives it from qtde_saco_inicial or
        /// the other qtde_saco values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_saco_disponivel {
            get {
                return _qtde_saco_disponivel;
            }
            set {
                ReportPropertyChanging("qtde_saco_disponivel");
                _qtde_saco_disponivel = StructuralObject.SetValidValue(value, "qtde_saco_disponivel");
                ReportPropertyChanged("qtde_saco_disponivel");
            }
        }
        private Nullable<decimal> _qtde_saco_disponivel;
    
        /// <summary>
        /// One of the non-nullable properties the factory requires. False is the default for bool,
        /// so an entity created with new instead of the factory holds false here and is saved that
        /// way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool stat_bag {
            get {
                return _stat_bag;
            }
            set {
                ReportPropertyChanging("stat_bag");
                _stat_bag = StructuralObject.SetValidValue(value, "stat_bag");
                ReportPropertyChanged("stat_bag");
            }
        }
        private bool _stat_bag;
    
        /// <summary>
        /// Nullable decimal, like the saco weights. It has no link to the int qtde_bag counts that
        /// follow.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> peso_bag_semente {
            get {
                return _peso_bag_semente;
            }
            set {
                ReportPropertyChanging("peso_bag_semente");
                _peso_bag_semente = StructuralObject.SetValidValue(value, "peso_bag_semente");
                ReportPropertyChanged("peso_bag_semente");
            }
        }
        private Nullable<decimal> _peso_bag_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_semente_bag {
            get {
                return _qtde_semente_bag;
            }
            set {
                ReportPropertyChanging("qtde_semente_bag");
                _qtde_semente_bag = StructuralObject.SetValidValue(value, "qtde_semente_bag");
                ReportPropertyChanged("qtde_semente_bag");
            }
        }
        private Nullable<decimal> _qtde_semente_bag;
    
        /// <summary>
        /// A non-nullable int, like the other five qtde_bag properties. Each always holds a number,
        /// 0 by default, and cannot be null, and the factory takes all six as arguments.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_inicial {
            get {
                return _qtde_bag_inicial;
            }
            set {
                ReportPropertyChanging("qtde_bag_inicial");
                _qtde_bag_inicial = StructuralObject.SetValidValue(value, "qtde_bag_inicial");
                ReportPropertyChanged("qtde_bag_inicial");
            }
        }
        private int _qtde_bag_inicial;
    
        /// <summary>
        /// An int tops out at 2147483647. Summing these counts in calling code wraps around
        /// silently in an unchecked context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_saida_embarque {
            get {
                return _qtde_bag_saida_embarque;
            }
            set {
                ReportPropertyChanging("qtde_bag_saida_embarque");
                _qtde_bag_saida_embarque = StructuralObject.SetValidValue(value, "qtde_bag_saida_embarque");
                ReportPropertyChanged("qtde_bag_saida_embarque");
            }
        }
        private int _qtde_bag_saida_embarque;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_reprovado {
            get {
                return _qtde_bag_reprovado;
            }
            set {
                ReportPropertyChanging("qtde_bag_reprovado");
                _qtde_bag_reprovado = StructuralObject.SetValidValue(value, "qtde_bag_reprovado");
                ReportPropertyChanged("qtde_bag_reprovado");
            }
        }
        private int _qtde_bag_reprovado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_cortado {
            get {
                return _qtde_bag_cortado;
            }
            set {
                ReportPropertyChanging("qtde_bag_cortado");
                _qtde_bag_cortado = StructuralObject.SetValidValue(value, "qtde_bag_cortado");
                ReportPropertyChanged("qtde_bag_cortado");
            }
        }
        private int _qtde_bag_cortado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_saida_plantio {
            get {
                return _qtde_bag_saida_plantio;
            }
            set {
                ReportPropertyChanging("qtde_bag_saida_plantio");
                _qtde_bag_saida_plantio = StructuralObject.SetValidValue(value, "qtde_bag_saida_plantio");
                ReportPropertyChanged("qtde_bag_saida_plantio");
            }
        }
        private int _qtde_bag_saida_plantio;
    
        /// <summary>
        /// Kept as an independent stored value. With qtde_bag_inicial 10 and
        /// qtde_bag_saida_embarque 3, this property still holds whatever was last assigned, because
        /// nothing in this class recomputes it from the other counts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int qtde_bag_disponivel {
            get {
                return _qtde_bag_disponivel;
            }
            set {
                ReportPropertyChanging("qtde_bag_disponivel");
                _qtde_bag_disponivel = StructuralObject.SetValidValue(value, "qtde_bag_disponivel");
                ReportPropertyChanged("qtde_bag_disponivel");
            }
        }
        private int _qtde_bag_disponivel;
    
        /// <summary>
        /// Nullable short, so it holds -32768..32767 or null. Unlike the qtde_bag counts, a new
        /// entity has null here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> qtde_etiqueta_imprimir {
            get {
                return _qtde_etiqueta_imprimir;
            }
            set {
                ReportPropertyChanging("qtde_etiqueta_imprimir");
                _qtde_etiqueta_imprimir = StructuralObject.SetValidValue(value, "qtde_etiqueta_imprimir");
                ReportPropertyChanged("qtde_etiqueta_imprimir");
            }
        }
        private Nullable<short> _qtde_etiqueta_imprimir;
    
        /// <summary>
        /// Independent of qtde_etiqueta_imprimir; nothing here compares the two or updates one from
        /// the other. Pairs such as 5 and 3, or 3 and 5, are both stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> qtde_etiqueta_impressa {
            get {
                return _qtde_etiqueta_impressa;
            }
            set {
                ReportPropertyChanging("qtde_etiqueta_impressa");
                _qtde_etiqueta_impressa = StructuralObject.SetValidValue(value, "qtde_etiqueta_impressa");
                ReportPropertyChanged("qtde_etiqueta_impressa");
            }
        }
        private Nullable<short> _qtde_etiqueta_impressa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_renasem {
            get {
                return _nume_renasem;
            }
            set {
                ReportPropertyChanging("nume_renasem");
                // The true flag lets this string be null, like every other string property in this
                // class.
                _nume_renasem = StructuralObject.SetValidValue(value, true, "nume_renasem");
                ReportPropertyChanged("nume_renasem");
            }
        }
        private string _nume_renasem;
    
        /// <summary>
        /// Nullable bool has three states: null, true and false. A test such as stat_corte_lote ==
        /// true treats null like false, while stat_corte_lote != false treats it like true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_corte_lote {
            get {
                return _stat_corte_lote;
            }
            set {
                ReportPropertyChanging("stat_corte_lote");
                _stat_corte_lote = StructuralObject.SetValidValue(value, "stat_corte_lote");
                ReportPropertyChanged("stat_corte_lote");
            }
        }
        private Nullable<bool> _stat_corte_lote;
    
        /// <summary>
        /// Set separately from stat_corte_lote. This class does not tie the date to the flag, so
        /// either can be null while the other holds a value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_corte_lote {
            get {
                return _data_corte_lote;
            }
            set {
                ReportPropertyChanging("data_corte_lote");
                _data_corte_lote = StructuralObject.SetValidValue(value, "data_corte_lote");
                ReportPropertyChanged("data_corte_lote");
            }
        }
        private Nullable<System.DateTime> _data_corte_lote;
    
        /// <summary>
        /// Same three-state rule as stat_corte_lote. Its date, data_reprovacao_lote, is likewise
        /// stored on its own, with no link enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_reprovacao_lote {
            get {
                return _stat_reprovacao_lote;
            }
            set {
                ReportPropertyChanging("stat_reprovacao_lote");
                _stat_reprovacao_lote = StructuralObject.SetValidValue(value, "stat_reprovacao_lote");
                ReportPropertyChanged("stat_reprovacao_lote");
            }
        }
        private Nullable<bool> _stat_reprovacao_lote;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_reprovacao_lote {
            get {
                return _data_reprovacao_lote;
            }
            set {
                ReportPropertyChanging("data_reprovacao_lote");
                _data_reprovacao_lote = StructuralObject.SetValidValue(value, "data_reprovacao_lote");
                ReportPropertyChanged("data_reprovacao_lote");
            }
        }
        private Nullable<System.DateTime> _data_reprovacao_lote;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_lote_semente {
            get {
                return _obse_lote_semente;
            }
            set {
                ReportPropertyChanging("obse_lote_semente");
                // Like the other strings, null is accepted because of the true flag, and a null
                // value is saved as NULL.
                _obse_lote_semente = StructuralObject.SetValidValue(value, true, "obse_lote_semente");
                ReportPropertyChanged("obse_lote_semente");
            }
        }
        private string _obse_lote_semente;
    }
}
