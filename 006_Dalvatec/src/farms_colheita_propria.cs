/*
 * Keeps one row of the farms_colheita_propria entity as an Entity Framework EntityObject: each
 * mapped column is a public property over a private field, and each setter runs the same sequence
 * of partial hook, change report, assignment, change report and second hook, so the object
 * context's change tracker and any hook bodies see every write. The integer key and the bool flag
 * are the only non-nullable columns, and Createfarms_colheita_propria takes exactly those two. The
 * weight, percentage and discount values are stored as assigned, and no member here derives one
 * from another, so whatever code fills them decides how they relate. DataContract with IsReference
 * and a DataMember on each property let the object be serialized with shared references kept, and
 * Serializable allows binary serialization.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="farms_colheita_propria")]
    public partial class farms_colheita_propria : EntityObject
    {
        /// <summary>
        /// Entity key of the row: EntityKeyProperty=true makes this the identity the object context
        /// uses to tell tracked instances apart, so two tracked objects of this type cannot share
        /// one value. IsNullable=false is matched by the plain int type rather than Nullable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_colheita_propria
        {
            // Getters only return the field; they call no hook and report nothing, so reads never
            // affect change tracking.
            get
            {
                return this._codi_colheita_propria;
            }
            set
            {
                // Only the key setter compares before writing. Assigning the value it already
                // holds, such as 5 over 5, does nothing at all, while 5 to 7 runs the whole
                // sequence. Every other setter in this class lacks this test and reports a change
                // even when the value is equal.
                if (this._codi_colheita_propria != value)
                {
                    // The Changing hook runs first, while the field still holds the old key, so a
                    // hook body can compare the old value with the incoming one before anything is
                    // recorded.
                    this.Oncodi_colheita_propriaChanging(value);
                    // ReportPropertyChanging must come before the assignment because the change
                    // tracker captures the original value at this point. Moving it after the write
                    // would record the new key as the original.
                    this.ReportPropertyChanging("codi_colheita_propria");
                    // For a value type, SetValidValue hands the value back as is; the overloads
                    // that take a nullable flag, used by the string properties, are the ones that
                    // can reject input.
                    this._codi_colheita_propria = StructuralObject.SetValidValue(value, "codi_colheita_propria");
                    // ReportPropertyChanged closes the pair opened above, letting the tracker note
                    // the property as changed and raising PropertyChanged for any listeners.
                    this.ReportPropertyChanged("codi_colheita_propria");
                    // The Changed hook runs last, when both the field and the tracker already
                    // reflect the new key.
                    this.Oncodi_colheita_propriaChanged();
                }
            }
        }
        /// <summary>
        /// Backing field, 0 on a new instance; because of the equality test above, assigning 0 to a
        /// fresh object changes nothing and raises nothing.
        /// </summary>
        private int _codi_colheita_propria;
        /// <summary>
        /// Partial methods declared without a body. If the class never implements one, each call to
        /// it does nothing, so the setter works the same with or without a hook body.
        /// </summary>
        partial void Oncodi_colheita_propriaChanging(int value);
        partial void Oncodi_colheita_propriaChanged();
        
        /// <summary>
        /// Nullable short: null means no value, and the range stops at 32767, so a larger number
        /// cannot be stored in this property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> nume_colheita_propria
        {
            get
            {
                return this._nume_colheita_propria;
            }
            set
            {
                // From here on, setters have no equality test, so assigning null over null, or 3
                // over 3, still runs both hooks and both change reports.
                this.Onnume_colheita_propriaChanging(value);
                this.ReportPropertyChanging("nume_colheita_propria");
                // SetValidValue for Nullable<short> returns the value as is, null included.
                this._nume_colheita_propria = StructuralObject.SetValidValue(value, "nume_colheita_propria");
                this.ReportPropertyChanged("nume_colheita_propria");
                this.Onnume_colheita_propriaChanged();
            }
        }
        private Nullable<short> _nume_colheita_propria;
        partial void Onnume_colheita_propriaChanging(Nullable<short> value);
        partial void Onnume_colheita_propriaChanged();
        
        /// <summary>
        /// String column marked nullable. The setter stores the reference as given, with no
        /// trimming or length check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nume_ticket_balanca
        {
            get
            {
                return this._nume_ticket_balanca;
            }
            set
            {
                this.Onnume_ticket_balancaChanging(value);
                this.ReportPropertyChanging("nume_ticket_balanca");
                // The true argument is the nullable flag matching IsNullable=true above, so null
                // is accepted and stored; passing false would make SetValidValue reject null.
                this._nume_ticket_balanca = StructuralObject.SetValidValue(value, true, "nume_ticket_balanca");
                this.ReportPropertyChanged("nume_ticket_balanca");
                this.Onnume_ticket_balancaChanged();
            }
        }
        private string _nume_ticket_balanca;
        partial void Onnume_ticket_balancaChanging(string value);
        partial void Onnume_ticket_balancaChanged();
        
        /// <summary>
        /// Nullable DateTime, stored as given. The setter does no time-zone conversion and keeps
        /// any time-of-day part along with the date.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> data_colheita_propria
        {
            get
            {
                return this._data_colheita_propria;
            }
            set
            {
                this.Ondata_colheita_propriaChanging(value);
                this.ReportPropertyChanging("data_colheita_propria");
                // DateTime.MinValue is stored like any other date; only null means that no date is
                // held.
                this._data_colheita_propria = StructuralObject.SetValidValue(value, "data_colheita_propria");
                this.ReportPropertyChanged("data_colheita_propria");
                this.Ondata_colheita_propriaChanged();
            }
        }
        private Nullable<System.DateTime> _data_colheita_propria;
        partial void Ondata_colheita_propriaChanging(Nullable<System.DateTime> value);
        partial void Ondata_colheita_propriaChanged();
        
        /// <summary>
        /// One of several nullable short codes (codi_talhao, codi_armazem_proprio,
        /// codi_armazem_externo, codi_produtor, codi_transportador, codi_veiculo_maquina) that hold
        /// bare numbers. No setter checks them against any other record.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_talhao
        {
            get
            {
                return this._codi_talhao;
            }
            set
            {
                this.Oncodi_talhaoChanging(value);
                this.ReportPropertyChanging("codi_talhao");
                this._codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                this.ReportPropertyChanged("codi_talhao");
                this.Oncodi_talhaoChanged();
            }
        }
        private Nullable<short> _codi_talhao;
        partial void Oncodi_talhaoChanging(Nullable<short> value);
        partial void Oncodi_talhaoChanged();
        
        /// <summary>
        /// codi_armazem_proprio and codi_armazem_externo are independent: setting one neither
        /// clears nor checks the other, so both may be filled, or both null, at once.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_armazem_proprio
        {
            get
            {
                return this._codi_armazem_proprio;
            }
            set
            {
                this.Oncodi_armazem_proprioChanging(value);
                this.ReportPropertyChanging("codi_armazem_proprio");
                this._codi_armazem_proprio = StructuralObject.SetValidValue(value, "codi_armazem_proprio");
                this.ReportPropertyChanged("codi_armazem_proprio");
                this.Oncodi_armazem_proprioChanged();
            }
        }
        private Nullable<short> _codi_armazem_proprio;
        partial void Oncodi_armazem_proprioChanging(Nullable<short> value);
        partial void Oncodi_armazem_proprioChanged();
        
        /// <summary>
        /// Declared and set exactly like codi_armazem_proprio; a null here is not filled in from
        /// that property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_armazem_externo
        {
            get
            {
                return this._codi_armazem_externo;
            }
            set
            {
                this.Oncodi_armazem_externoChanging(value);
                this.ReportPropertyChanging("codi_armazem_externo");
                this._codi_armazem_externo = StructuralObject.SetValidValue(value, "codi_armazem_externo");
                this.ReportPropertyChanged("codi_armazem_externo");
                this.Oncodi_armazem_externoChanged();
            }
        }
        private Nullable<short> _codi_armazem_externo;
        partial void Oncodi_armazem_externoChanging(Nullable<short> value);
        partial void Oncodi_armazem_externoChanged();
        
        /// <summary>
        /// Like the other short codes, null is valid here, and a value outside -32768 to 32767
        /// cannot be assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_produtor
        {
            get
            {
                return this._codi_produtor;
            }
            set
            {
                this.Oncodi_produtorChanging(value);
                this.ReportPropertyChanging("codi_produtor");
                // The hooks receive the incoming Nullable<short>, so a hook body can test HasValue
                // before using it.
                this._codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                this.ReportPropertyChanged("codi_produtor");
                this.Oncodi_produtorChanged();
            }
        }
        private Nullable<short> _codi_produtor;
        partial void Oncodi_produtorChanging(Nullable<short> value);
        partial void Oncodi_produtorChanged();
        
        /// <summary>
        /// Unlike the short codes, this is Nullable&lt;int&gt;, so numbers up to 2147483647 fit. A
        /// leading-zero form is not kept, since 00123 is stored as 123.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> nume_nota_fiscal
        {
            get
            {
                return this._nume_nota_fiscal;
            }
            set
            {
                this.Onnume_nota_fiscalChanging(value);
                this.ReportPropertyChanging("nume_nota_fiscal");
                // Nullable<int> passes through SetValidValue unchanged, so 0 is stored as 0 and
                // does not mean absent.
                this._nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                this.ReportPropertyChanged("nume_nota_fiscal");
                this.Onnume_nota_fiscalChanged();
            }
        }
        private Nullable<int> _nume_nota_fiscal;
        partial void Onnume_nota_fiscalChanging(Nullable<int> value);
        partial void Onnume_nota_fiscalChanged();
        
        /// <summary>
        /// Second nullable string column. Its setter passes true to SetValidValue for the same
        /// reason as nume_ticket_balanca.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string grao_semente_comercial
        {
            get
            {
                return this._grao_semente_comercial;
            }
            set
            {
                this.Ongrao_semente_comercialChanging(value);
                this.ReportPropertyChanging("grao_semente_comercial");
                this._grao_semente_comercial = StructuralObject.SetValidValue(value, true, "grao_semente_comercial");
                this.ReportPropertyChanged("grao_semente_comercial");
                this.Ongrao_semente_comercialChanged();
            }
        }
        private string _grao_semente_comercial;
        partial void Ongrao_semente_comercialChanging(string value);
        partial void Ongrao_semente_comercialChanged();
        
        /// <summary>
        /// Weights are Nullable&lt;decimal&gt;, so fractions such as 28450.5 are kept exactly
        /// without binary rounding, and null marks a weight not yet entered.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_bruto_carga
        {
            get
            {
                return this._peso_bruto_carga;
            }
            set
            {
                this.Onpeso_bruto_cargaChanging(value);
                this.ReportPropertyChanging("peso_bruto_carga");
                this._peso_bruto_carga = StructuralObject.SetValidValue(value, "peso_bruto_carga");
                this.ReportPropertyChanged("peso_bruto_carga");
                this.Onpeso_bruto_cargaChanged();
            }
        }
        private Nullable<decimal> _peso_bruto_carga;
        partial void Onpeso_bruto_cargaChanging(Nullable<decimal> value);
        partial void Onpeso_bruto_cargaChanged();
        
        /// <summary>
        /// Stored independently of peso_bruto_carga; changing either weight leaves the other
        /// weights untouched.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_tara_caminhao
        {
            get
            {
                return this._peso_tara_caminhao;
            }
            set
            {
                this.Onpeso_tara_caminhaoChanging(value);
                this.ReportPropertyChanging("peso_tara_caminhao");
                // The same steps as peso_bruto_carga. The two weights are never compared in the
                // setter, so a value above peso_bruto_carga is stored as given.
                this._peso_tara_caminhao = StructuralObject.SetValidValue(value, "peso_tara_caminhao");
                this.ReportPropertyChanged("peso_tara_caminhao");
                this.Onpeso_tara_caminhaoChanged();
            }
        }
        private Nullable<decimal> _peso_tara_caminhao;
        partial void Onpeso_tara_caminhaoChanging(Nullable<decimal> value);
        partial void Onpeso_tara_caminhaoChanged();
        
        /// <summary>
        /// No setter recalculates this from peso_bruto_carga and peso_tara_caminhao. If those
        /// change from 30000 and 12000 to 31000 and 12000, this value stays where it was until it
        /// is assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_bruto_colhido
        {
            get
            {
                return this._peso_bruto_colhido;
            }
            set
            {
                this.Onpeso_bruto_colhidoChanging(value);
                this.ReportPropertyChanging("peso_bruto_colhido");
                this._peso_bruto_colhido = StructuralObject.SetValidValue(value, "peso_bruto_colhido");
                this.ReportPropertyChanged("peso_bruto_colhido");
                this.Onpeso_bruto_colhidoChanged();
            }
        }
        private Nullable<decimal> _peso_bruto_colhido;
        partial void Onpeso_bruto_colhidoChanging(Nullable<decimal> value);
        partial void Onpeso_bruto_colhidoChanged();
        
        /// <summary>
        /// Nullable short code. Its hooks and reports run on every assignment, so writing the same
        /// code twice still reports two changes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_transportador
        {
            get
            {
                return this._codi_transportador;
            }
            set
            {
                this.Oncodi_transportadorChanging(value);
                this.ReportPropertyChanging("codi_transportador");
                this._codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                this.ReportPropertyChanged("codi_transportador");
                this.Oncodi_transportadorChanged();
            }
        }
        private Nullable<short> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<short> value);
        partial void Oncodi_transportadorChanged();
        
        /// <summary>
        /// Nullable decimal with no unit conversion or rounding in the setter; no member here
        /// multiplies it by any weight.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> fret_tonelada
        {
            get
            {
                return this._fret_tonelada;
            }
            set
            {
                this.Onfret_toneladaChanging(value);
                this.ReportPropertyChanging("fret_tonelada");
                this._fret_tonelada = StructuralObject.SetValidValue(value, "fret_tonelada");
                this.ReportPropertyChanged("fret_tonelada");
                this.Onfret_toneladaChanged();
            }
        }
        private Nullable<decimal> _fret_tonelada;
        partial void Onfret_toneladaChanging(Nullable<decimal> value);
        partial void Onfret_toneladaChanged();
        
        /// <summary>
        /// The same short code type as codi_veiculo_maquina in
        /// farms_colheita_propria_colheitadeira_item, so values can be compared directly between
        /// the two entities.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return this._codi_veiculo_maquina;
            }
            set
            {
                this.Oncodi_veiculo_maquinaChanging(value);
                this.ReportPropertyChanging("codi_veiculo_maquina");
                this._codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
                this.Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// Percentages are plain decimals. The setter enforces no range such as 0 to 100, so 14.5
        /// and 0.145 are both accepted, and their scale depends on the caller.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_umidade
        {
            get
            {
                return this._perc_umidade;
            }
            set
            {
                this.Onperc_umidadeChanging(value);
                this.ReportPropertyChanging("perc_umidade");
                this._perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                this.ReportPropertyChanged("perc_umidade");
                this.Onperc_umidadeChanged();
            }
        }
        private Nullable<decimal> _perc_umidade;
        partial void Onperc_umidadeChanging(Nullable<decimal> value);
        partial void Onperc_umidadeChanged();
        
        /// <summary>
        /// Each quality item (umidade, impureza, percevejo, ardido, grao_quebrado, grao_verde,
        /// avariado) is stored as a perc value, a perc_desconto value and a peso_desconto value,
        /// all independent. Setting one of the three never updates the other two.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_umidade
        {
            get
            {
                return this._perc_desconto_umidade;
            }
            set
            {
                // As in every non-key setter, the hook sees the incoming value before
                // ReportPropertyChanging records the current one as original.
                this.Onperc_desconto_umidadeChanging(value);
                this.ReportPropertyChanging("perc_desconto_umidade");
                this._perc_desconto_umidade = StructuralObject.SetValidValue(value, "perc_desconto_umidade");
                this.ReportPropertyChanged("perc_desconto_umidade");
                this.Onperc_desconto_umidadeChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_umidade;
        partial void Onperc_desconto_umidadeChanging(Nullable<decimal> value);
        partial void Onperc_desconto_umidadeChanged();
        
        /// <summary>
        /// A weight, not a percentage. A value of 0 and null are distinct here, since null is
        /// stored as null rather than treated as zero.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_umidade
        {
            get
            {
                return this._peso_desconto_umidade;
            }
            set
            {
                this.Onpeso_desconto_umidadeChanging(value);
                this.ReportPropertyChanging("peso_desconto_umidade");
                this._peso_desconto_umidade = StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                this.ReportPropertyChanged("peso_desconto_umidade");
                this.Onpeso_desconto_umidadeChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_umidade;
        partial void Onpeso_desconto_umidadeChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_umidadeChanged();
        
        /// <summary>
        /// Nullable decimal; a negative number passes the setter unchanged, as no sign check is
        /// made.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_impureza
        {
            get
            {
                return this._perc_impureza;
            }
            set
            {
                this.Onperc_impurezaChanging(value);
                this.ReportPropertyChanging("perc_impureza");
                this._perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                this.ReportPropertyChanged("perc_impureza");
                this.Onperc_impurezaChanged();
            }
        }
        private Nullable<decimal> _perc_impureza;
        partial void Onperc_impurezaChanging(Nullable<decimal> value);
        partial void Onperc_impurezaChanged();
        
        /// <summary>
        /// perc_desconto values are stored beside the measured perc values. No formula maps
        /// perc_impureza to this one, so a measured 2.0 may sit beside any discount.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_impureza
        {
            get
            {
                return this._perc_desconto_impureza;
            }
            set
            {
                this.Onperc_desconto_impurezaChanging(value);
                this.ReportPropertyChanging("perc_desconto_impureza");
                this._perc_desconto_impureza = StructuralObject.SetValidValue(value, "perc_desconto_impureza");
                this.ReportPropertyChanged("perc_desconto_impureza");
                this.Onperc_desconto_impurezaChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_impureza;
        partial void Onperc_desconto_impurezaChanging(Nullable<decimal> value);
        partial void Onperc_desconto_impurezaChanged();
        
        /// <summary>
        /// Second peso_desconto field; like the others, it is not added into peso_desconto_total by
        /// anything in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_impureza
        {
            get
            {
                return this._peso_desconto_impureza;
            }
            set
            {
                this.Onpeso_desconto_impurezaChanging(value);
                this.ReportPropertyChanging("peso_desconto_impureza");
                this._peso_desconto_impureza = StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                this.ReportPropertyChanged("peso_desconto_impureza");
                this.Onpeso_desconto_impurezaChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_impureza;
        partial void Onpeso_desconto_impurezaChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_impurezaChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_percevejo
        {
            get
            {
                return this._perc_percevejo;
            }
            set
            {
                this.Onperc_percevejoChanging(value);
                this.ReportPropertyChanging("perc_percevejo");
                this._perc_percevejo = StructuralObject.SetValidValue(value, "perc_percevejo");
                this.ReportPropertyChanged("perc_percevejo");
                this.Onperc_percevejoChanged();
            }
        }
        private Nullable<decimal> _perc_percevejo;
        partial void Onperc_percevejoChanging(Nullable<decimal> value);
        partial void Onperc_percevejoChanged();
        
        /// <summary>
        /// Like every percentage here, this accepts null, meaning not entered, which stays distinct
        /// from 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_percevejo
        {
            get
            {
                return this._perc_desconto_percevejo;
            }
            set
            {
                this.Onperc_desconto_percevejoChanging(value);
                this.ReportPropertyChanging("perc_desconto_percevejo");
                this._perc_desconto_percevejo = StructuralObject.SetValidValue(value, "perc_desconto_percevejo");
                this.ReportPropertyChanged("perc_desconto_percevejo");
                this.Onperc_desconto_percevejoChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_percevejo;
        partial void Onperc_desconto_percevejoChanging(Nullable<decimal> value);
        partial void Onperc_desconto_percevejoChanged();
        
        /// <summary>
        /// Stored as assigned and not derived from perc_desconto_percevejo or from any gross
        /// weight.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_percevejo
        {
            get
            {
                return this._peso_desconto_percevejo;
            }
            set
            {
                this.Onpeso_desconto_percevejoChanging(value);
                this.ReportPropertyChanging("peso_desconto_percevejo");
                this._peso_desconto_percevejo = StructuralObject.SetValidValue(value, "peso_desconto_percevejo");
                this.ReportPropertyChanged("peso_desconto_percevejo");
                this.Onpeso_desconto_percevejoChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_percevejo;
        partial void Onpeso_desconto_percevejoChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_percevejoChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_ardido
        {
            get
            {
                return this._perc_ardido;
            }
            set
            {
                this.Onperc_ardidoChanging(value);
                // The string passed to both reports must equal the mapped property name, because
                // the tracker looks the property up by it. Renaming the property means changing
                // both literals in its setter.
                this.ReportPropertyChanging("perc_ardido");
                this._perc_ardido = StructuralObject.SetValidValue(value, "perc_ardido");
                this.ReportPropertyChanged("perc_ardido");
                this.Onperc_ardidoChanged();
            }
        }
        private Nullable<decimal> _perc_ardido;
        partial void Onperc_ardidoChanging(Nullable<decimal> value);
        partial void Onperc_ardidoChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_ardido
        {
            get
            {
                return this._perc_desconto_ardido;
            }
            set
            {
                this.Onperc_desconto_ardidoChanging(value);
                this.ReportPropertyChanging("perc_desconto_ardido");
                this._perc_desconto_ardido = StructuralObject.SetValidValue(value, "perc_desconto_ardido");
                this.ReportPropertyChanged("perc_desconto_ardido");
                this.Onperc_desconto_ardidoChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_ardido;
        partial void Onperc_desconto_ardidoChanging(Nullable<decimal> value);
        partial void Onperc_desconto_ardidoChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_ardido
        {
            get
            {
                return this._peso_desconto_ardido;
            }
            set
            {
                this.Onpeso_desconto_ardidoChanging(value);
                this.ReportPropertyChanging("peso_desconto_ardido");
                this._peso_desconto_ardido = StructuralObject.SetValidValue(value, "peso_desconto_ardido");
                this.ReportPropertyChanged("peso_desconto_ardido");
                this.Onpeso_desconto_ardidoChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_ardido;
        partial void Onpeso_desconto_ardidoChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_ardidoChanged();
        
        /// <summary>
        /// Nullable, so a row with no reading for this item can be saved with null rather than 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_grao_quebrado
        {
            get
            {
                return this._perc_grao_quebrado;
            }
            set
            {
                this.Onperc_grao_quebradoChanging(value);
                this.ReportPropertyChanging("perc_grao_quebrado");
                this._perc_grao_quebrado = StructuralObject.SetValidValue(value, "perc_grao_quebrado");
                this.ReportPropertyChanged("perc_grao_quebrado");
                this.Onperc_grao_quebradoChanged();
            }
        }
        private Nullable<decimal> _perc_grao_quebrado;
        partial void Onperc_grao_quebradoChanging(Nullable<decimal> value);
        partial void Onperc_grao_quebradoChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_grao_quebrado
        {
            get
            {
                return this._perc_desconto_grao_quebrado;
            }
            set
            {
                this.Onperc_desconto_grao_quebradoChanging(value);
                this.ReportPropertyChanging("perc_desconto_grao_quebrado");
                this._perc_desconto_grao_quebrado = StructuralObject.SetValidValue(value, "perc_desconto_grao_quebrado");
                this.ReportPropertyChanged("perc_desconto_grao_quebrado");
                this.Onperc_desconto_grao_quebradoChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_grao_quebrado;
        partial void Onperc_desconto_grao_quebradoChanging(Nullable<decimal> value);
        partial void Onperc_desconto_grao_quebradoChanged();
        
        /// <summary>
        /// Like the other peso_desconto fields, null here is kept as null and is not counted as 0
        /// in peso_desconto_total, since nothing here sums them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_grao_quebrado
        {
            get
            {
                return this._peso_desconto_grao_quebrado;
            }
            set
            {
                this.Onpeso_desconto_grao_quebradoChanging(value);
                this.ReportPropertyChanging("peso_desconto_grao_quebrado");
                this._peso_desconto_grao_quebrado = StructuralObject.SetValidValue(value, "peso_desconto_grao_quebrado");
                this.ReportPropertyChanged("peso_desconto_grao_quebrado");
                this.Onpeso_desconto_grao_quebradoChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_grao_quebrado;
        partial void Onpeso_desconto_grao_quebradoChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_grao_quebradoChanged();
        
        /// <summary>
        /// perc_grao_verde through peso_desconto_grao_verde repeat the three-value pattern with
        /// identical setter steps; only the names passed to the reports differ.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_grao_verde
        {
            get
            {
                return this._perc_grao_verde;
            }
            set
            {
                this.Onperc_grao_verdeChanging(value);
                this.ReportPropertyChanging("perc_grao_verde");
                this._perc_grao_verde = StructuralObject.SetValidValue(value, "perc_grao_verde");
                this.ReportPropertyChanged("perc_grao_verde");
                this.Onperc_grao_verdeChanged();
            }
        }
        private Nullable<decimal> _perc_grao_verde;
        partial void Onperc_grao_verdeChanging(Nullable<decimal> value);
        partial void Onperc_grao_verdeChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_grao_verde
        {
            get
            {
                return this._perc_desconto_grao_verde;
            }
            set
            {
                this.Onperc_desconto_grao_verdeChanging(value);
                this.ReportPropertyChanging("perc_desconto_grao_verde");
                this._perc_desconto_grao_verde = StructuralObject.SetValidValue(value, "perc_desconto_grao_verde");
                this.ReportPropertyChanged("perc_desconto_grao_verde");
                this.Onperc_desconto_grao_verdeChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_grao_verde;
        partial void Onperc_desconto_grao_verdeChanging(Nullable<decimal> value);
        partial void Onperc_desconto_grao_verdeChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_grao_verde
        {
            get
            {
                return this._peso_desconto_grao_verde;
            }
            set
            {
                this.Onpeso_desconto_grao_verdeChanging(value);
                this.ReportPropertyChanging("peso_desconto_grao_verde");
                this._peso_desconto_grao_verde = StructuralObject.SetValidValue(value, "peso_desconto_grao_verde");
                this.ReportPropertyChanged("peso_desconto_grao_verde");
                this.Onpeso_desconto_grao_verdeChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_grao_verde;
        partial void Onpeso_desconto_grao_verdeChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_grao_verdeChanged();
        
        /// <summary>
        /// The last quality item, with the same three independent values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_avariado
        {
            get
            {
                return this._perc_avariado;
            }
            set
            {
                this.Onperc_avariadoChanging(value);
                this.ReportPropertyChanging("perc_avariado");
                this._perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                this.ReportPropertyChanged("perc_avariado");
                this.Onperc_avariadoChanged();
            }
        }
        private Nullable<decimal> _perc_avariado;
        partial void Onperc_avariadoChanging(Nullable<decimal> value);
        partial void Onperc_avariadoChanged();
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_desconto_avariado
        {
            get
            {
                return this._perc_desconto_avariado;
            }
            set
            {
                this.Onperc_desconto_avariadoChanging(value);
                this.ReportPropertyChanging("perc_desconto_avariado");
                this._perc_desconto_avariado = StructuralObject.SetValidValue(value, "perc_desconto_avariado");
                this.ReportPropertyChanged("perc_desconto_avariado");
                this.Onperc_desconto_avariadoChanged();
            }
        }
        private Nullable<decimal> _perc_desconto_avariado;
        partial void Onperc_desconto_avariadoChanging(Nullable<decimal> value);
        partial void Onperc_desconto_avariadoChanged();
        
        /// <summary>
        /// The seventh and last peso_desconto field before the total.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_avariado
        {
            get
            {
                return this._peso_desconto_avariado;
            }
            set
            {
                this.Onpeso_desconto_avariadoChanging(value);
                this.ReportPropertyChanging("peso_desconto_avariado");
                this._peso_desconto_avariado = StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                this.ReportPropertyChanged("peso_desconto_avariado");
                this.Onpeso_desconto_avariadoChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_avariado;
        partial void Onpeso_desconto_avariadoChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_avariadoChanged();
        
        /// <summary>
        /// Not summed from the seven peso_desconto fields. With 120 and 80 stored in two of them
        /// and the rest null, this still returns only what was assigned to it, or null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_desconto_total
        {
            get
            {
                return this._peso_desconto_total;
            }
            set
            {
                // Writing the total reports a change under its own name only; none of the seven
                // peso_desconto properties is reported or touched.
                this.Onpeso_desconto_totalChanging(value);
                this.ReportPropertyChanging("peso_desconto_total");
                this._peso_desconto_total = StructuralObject.SetValidValue(value, "peso_desconto_total");
                this.ReportPropertyChanged("peso_desconto_total");
                this.Onpeso_desconto_totalChanged();
            }
        }
        private Nullable<decimal> _peso_desconto_total;
        partial void Onpeso_desconto_totalChanging(Nullable<decimal> value);
        partial void Onpeso_desconto_totalChanged();
        
        /// <summary>
        /// Held as assigned. No member subtracts peso_desconto_total from a gross weight to fill
        /// it, so it can disagree with those fields.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_liquido_colhido
        {
            get
            {
                return this._peso_liquido_colhido;
            }
            set
            {
                this.Onpeso_liquido_colhidoChanging(value);
                this.ReportPropertyChanging("peso_liquido_colhido");
                this._peso_liquido_colhido = StructuralObject.SetValidValue(value, "peso_liquido_colhido");
                this.ReportPropertyChanged("peso_liquido_colhido");
                this.Onpeso_liquido_colhidoChanged();
            }
        }
        private Nullable<decimal> _peso_liquido_colhido;
        partial void Onpeso_liquido_colhidoChanging(Nullable<decimal> value);
        partial void Onpeso_liquido_colhidoChanged();
        
        /// <summary>
        /// A count held as Nullable&lt;decimal&gt;, so fractional values such as 310.75 can be
        /// stored; nothing here divides a weight to produce it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> qtde_saco_carga
        {
            get
            {
                return this._qtde_saco_carga;
            }
            set
            {
                this.Onqtde_saco_cargaChanging(value);
                this.ReportPropertyChanging("qtde_saco_carga");
                this._qtde_saco_carga = StructuralObject.SetValidValue(value, "qtde_saco_carga");
                this.ReportPropertyChanged("qtde_saco_carga");
                this.Onqtde_saco_cargaChanged();
            }
        }
        private Nullable<decimal> _qtde_saco_carga;
        partial void Onqtde_saco_cargaChanging(Nullable<decimal> value);
        partial void Onqtde_saco_cargaChanged();
        
        /// <summary>
        /// The only non-nullable column besides the key. IsNullable=false matches the plain bool
        /// type, and a new instance holds false until it is set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool stat_tabela_desconto_externo
        {
            get
            {
                return this._stat_tabela_desconto_externo;
            }
            set
            {
                // There is no equality test here either, so assigning false to a new instance
                // still runs both hooks and both reports.
                this.Onstat_tabela_desconto_externoChanging(value);
                this.ReportPropertyChanging("stat_tabela_desconto_externo");
                this._stat_tabela_desconto_externo = StructuralObject.SetValidValue(value, "stat_tabela_desconto_externo");
                this.ReportPropertyChanged("stat_tabela_desconto_externo");
                this.Onstat_tabela_desconto_externoChanged();
            }
        }
        private bool _stat_tabela_desconto_externo;
        partial void Onstat_tabela_desconto_externoChanging(bool value);
        partial void Onstat_tabela_desconto_externoChanged();
        
        /// <summary>
        /// Create a new farms_colheita_propria object.
        /// </summary>
        /// <param name="codi_colheita_propria">Initial value of the codi_colheita_propria property.</param>
        /// <param name="stat_tabela_desconto_externo">Initial value of the stat_tabela_desconto_externo property.</param>
        public static farms_colheita_propria Createfarms_colheita_propria(global::System.Int32 codi_colheita_propria, global::System.Boolean stat_tabela_desconto_externo)
        {
            // Builds the object through its property setters rather than its fields, so the hooks
            // run. Before the object is attached to a context, no change is recorded against a
            // state entry.
            farms_colheita_propria farms_colheita_propria = new farms_colheita_propria();
            // The key setter compares with the default 0, so passing 0 skips its hooks while the
            // field ends up 0 anyway.
            farms_colheita_propria.codi_colheita_propria = codi_colheita_propria;
            // This setter has no comparison, so its hooks run even when false, the default, is
            // passed.
            farms_colheita_propria.stat_tabela_desconto_externo = stat_tabela_desconto_externo;
            // Every nullable property is still null at this point, until code assigns it.
            return farms_colheita_propria;
        }
    }
}
