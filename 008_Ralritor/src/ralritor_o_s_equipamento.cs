/*
 * Defines an Entity Framework entity object for the ralritor_o_s_equipamento type of the
 * RalritorModelo model, with one integer key, a set of nullable scalar columns and one reference
 * to a geral_relacionamento entity. Each scalar property keeps its value in a private backing
 * field, and its setter wraps the assignment in ReportPropertyChanging and ReportPropertyChanged
 * so the change tracker and PropertyChanging/PropertyChanged listeners learn of the write. The
 * related geral_relacionamento is not held in a field; both navigation members read and write it
 * through the entity's RelationshipManager under the same relationship name and role. Instances
 * come from the static factory, which fills only the key, or from plain construction followed by
 * property writes.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Serializable permits binary serialization. DataContract with IsReference=true makes the data
    /// contract serializer write object references, so an entity reached twice in a graph, or
    /// through a cycle via the navigation property, is written once. EdmEntityType ties the class
    /// to the ralritor_o_s_equipamento type of RalritorModelo, which is how the framework matches
    /// the class to its model metadata.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_o_s_equipamento")]
    public class ralritor_o_s_equipamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Cria um novo objeto de ralritor_o_s_equipamento.
        /// </summary>
        /// <param name="codi_o_s_equipamento">Valor inicial da propriedade codi_o_s_equipamento.</param>
        public static ralritor_o_s_equipamento Createsupra_o_s_equipamento(int codi_o_s_equipamento)
        {
            // Builds an entity with only the key set. Every other scalar property stays null and
            // no relationship is filled. The new object is detached, so its key setter notifies no
            // context, and it must be added to one before it can be saved.
            ralritor_o_s_equipamento ralritor_o_s_equipamento = new ralritor_o_s_equipamento();
            ralritor_o_s_equipamento.codi_o_s_equipamento = codi_o_s_equipamento;
            return ralritor_o_s_equipamento;
        }

        /// <summary>
        /// Backing store of the entity key. A default-constructed instance holds 0 until the
        /// property or the factory assigns a value.
        /// </summary>
        private int _codi_o_s_equipamento;

        /// <summary>
        /// EntityKeyProperty=true marks this as the identity the framework uses to match the object
        /// to its row and to other tracked instances. IsNullable=false agrees with the non-nullable
        /// int type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_o_s_equipamento
        {
            get
            {
                return this._codi_o_s_equipamento;
            }
            set
            {
                // Only this setter skips the notifications when the value is unchanged. Reporting
                // a change to the key of an entity that is tracked and not newly added makes the
                // change tracker throw. With this check, assigning the same key again, for example
                // 5 over 5, does nothing instead.
                if (this._codi_o_s_equipamento != value)
                {
                    this.ReportPropertyChanging("codi_o_s_equipamento");
                    // For an int, SetValidValue hands the value back unchanged, so the field
                    // simply takes the new key.
                    this._codi_o_s_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_o_s_equipamento");
                    this.ReportPropertyChanged("codi_o_s_equipamento");
                }
            }
        }

        /// <summary>
        /// A nullable short: null means no value, and any number assigned must fit in a short,
        /// -32768 to 32767.
        /// </summary>
        private Nullable<short> _codi_empresa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                // Unlike the key setter, this setter reports a change even when the new value
                // equals the old one. Listeners and the change tracker are therefore told of every
                // write to this property.
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }

        /// <summary>
        /// Date and time of day are kept in two separate nullable properties, with
        /// hora_ordem_servico below holding the time as a TimeSpan. A caller combining them must
        /// handle either one being null.
        /// </summary>
        private Nullable<System.DateTime> _data_ordem_servico;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_ordem_servico
        {
            get
            {
                return this._data_ordem_servico;
            }
            set
            {
                this.ReportPropertyChanging("data_ordem_servico");
                this._data_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_ordem_servico");
                this.ReportPropertyChanged("data_ordem_servico");
            }
        }

        private Nullable<System.TimeSpan> _hora_ordem_servico;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> hora_ordem_servico
        {
            get
            {
                return this._hora_ordem_servico;
            }
            set
            {
                this.ReportPropertyChanging("hora_ordem_servico");
                // SetValidValue passes a TimeSpan? through unchanged, and it accepts null because
                // the column is declared nullable.
                this._hora_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_ordem_servico");
                this.ReportPropertyChanged("hora_ordem_servico");
            }
        }

        private Nullable<short> _codi_relacionamento_cliente;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento_cliente
        {
            get
            {
                return this._codi_relacionamento_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                this._codi_relacionamento_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }

        /// <summary>
        /// String properties keep the reference exactly as given. This class does no trimming,
        /// length check or format check.
        /// </summary>
        private string _nome_consumidor;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_consumidor
        {
            get
            {
                return this._nome_consumidor;
            }
            set
            {
                this.ReportPropertyChanging("nome_consumidor");
                // The true argument tells SetValidValue that null is allowed. With false it would
                // throw a ConstraintException on null, so this flag must match IsNullable in the
                // attribute above.
                this._nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
            }
        }

        private string _nome_atendente;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_atendente
        {
            get
            {
                return this._nome_atendente;
            }
            set
            {
                this.ReportPropertyChanging("nome_atendente");
                this._nome_atendente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_atendente");
                this.ReportPropertyChanged("nome_atendente");
            }
        }

        private string _nome_marca_equipamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_marca_equipamento
        {
            get
            {
                return this._nome_marca_equipamento;
            }
            set
            {
                this.ReportPropertyChanging("nome_marca_equipamento");
                this._nome_marca_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_marca_equipamento");
                this.ReportPropertyChanged("nome_marca_equipamento");
            }
        }

        private string _mode_cor_equipamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mode_cor_equipamento
        {
            get
            {
                return this._mode_cor_equipamento;
            }
            set
            {
                this.ReportPropertyChanging("mode_cor_equipamento");
                this._mode_cor_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_cor_equipamento");
                this.ReportPropertyChanged("mode_cor_equipamento");
            }
        }

        private string _nume_serie_equipamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_serie_equipamento
        {
            get
            {
                return this._nume_serie_equipamento;
            }
            set
            {
                this.ReportPropertyChanging("nume_serie_equipamento");
                this._nume_serie_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_serie_equipamento");
                this.ReportPropertyChanged("nume_serie_equipamento");
            }
        }

        private string _desc_defeito;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_defeito
        {
            get
            {
                return this._desc_defeito;
            }
            set
            {
                this.ReportPropertyChanging("desc_defeito");
                this._desc_defeito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_defeito");
                this.ReportPropertyChanged("desc_defeito");
            }
        }

        private string _desc_acessorios;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_acessorios
        {
            get
            {
                return this._desc_acessorios;
            }
            set
            {
                this.ReportPropertyChanging("desc_acessorios");
                this._desc_acessorios = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_acessorios");
                this.ReportPropertyChanged("desc_acessorios");
            }
        }

        private string _desc_conserto;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_conserto
        {
            get
            {
                return this._desc_conserto;
            }
            set
            {
                this.ReportPropertyChanging("desc_conserto");
                this._desc_conserto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_conserto");
                this.ReportPropertyChanged("desc_conserto");
            }
        }

        private string _obse_adicionais;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_adicionais
        {
            get
            {
                return this._obse_adicionais;
            }
            set
            {
                this.ReportPropertyChanging("obse_adicionais");
                this._obse_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_adicionais");
                this.ReportPropertyChanged("obse_adicionais");
            }
        }

        /// <summary>
        /// A nullable decimal with no rounding or sign check here. A negative or high-precision
        /// value is stored as given, and null stays distinct from 0.
        /// </summary>
        private Nullable<decimal> _valo_total;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total
        {
            get
            {
                return this._valo_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_total");
                this._valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }

        /// <summary>
        /// A plain string, so any value, including an empty string or null, is accepted here
        /// without checks.
        /// </summary>
        private string _situ_ordem_servico;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_ordem_servico
        {
            get
            {
                return this._situ_ordem_servico;
            }
            set
            {
                this.ReportPropertyChanging("situ_ordem_servico");
                this._situ_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_ordem_servico");
                this.ReportPropertyChanged("situ_ordem_servico");
            }
        }

        private string _situ_entrega;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_entrega
        {
            get
            {
                return this._situ_entrega;
            }
            set
            {
                this.ReportPropertyChanging("situ_entrega");
                this._situ_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_entrega");
                this.ReportPropertyChanged("situ_entrega");
            }
        }

        /// <summary>
        /// data_entrega and hora_entrega pair up like the order date and time, and each can be null
        /// on its own. data_previsao_entrega further down has no matching time property.
        /// </summary>
        private Nullable<System.DateTime> _data_entrega;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_entrega
        {
            get
            {
                return this._data_entrega;
            }
            set
            {
                this.ReportPropertyChanging("data_entrega");
                this._data_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrega");
                this.ReportPropertyChanged("data_entrega");
            }
        }

        private Nullable<System.TimeSpan> _hora_entrega;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> hora_entrega
        {
            get
            {
                return this._hora_entrega;
            }
            set
            {
                this.ReportPropertyChanging("hora_entrega");
                this._hora_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_entrega");
                this.ReportPropertyChanged("hora_entrega");
            }
        }

        private string _nome_atendente_entrega;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_atendente_entrega
        {
            get
            {
                return this._nome_atendente_entrega;
            }
            set
            {
                this.ReportPropertyChanging("nome_atendente_entrega");
                this._nome_atendente_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_atendente_entrega");
                this.ReportPropertyChanged("nome_atendente_entrega");
            }
        }

        private Nullable<System.DateTime> _data_previsao_entrega;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_previsao_entrega
        {
            get
            {
                return this._data_previsao_entrega;
            }
            set
            {
                this.ReportPropertyChanging("data_previsao_entrega");
                this._data_previsao_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_previsao_entrega");
                this.ReportPropertyChanged("data_previsao_entrega");
            }
        }

        /// <summary>
        /// Held as text rather than a number, so formatting characters and leading zeros stay as
        /// entered.
        /// </summary>
        private string _fone_contato;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string fone_contato
        {
            get
            {
                return this._fone_contato;
            }
            set
            {
                this.ReportPropertyChanging("fone_contato");
                this._fone_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_contato");
                this.ReportPropertyChanged("fone_contato");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization.
        /// DataMember keeps it in data contract output, where IsReference on the class stops a
        /// cycle back to this entity from recursing. The navigation attribute binds the property to
        /// the named relationship and its geral_relacionamento role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_o_s_equipamentogeral_relacionamento", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                // Fetches the EntityReference for this relationship from the relationship manager
                // on each call and returns its Value, which is null when no related entity is
                // attached or loaded. The setter writes that same Value, so this property and
                // geral_relacionamentoReference always see the same related entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.ralritor_o_s_equipamentogeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.ralritor_o_s_equipamentogeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the reference object from property grids and designers. The
        /// reference carries loading state and the related entity's key, which the plain navigation
        /// property does not expose.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // Returns the reference object itself. Through it, callers can call Load to fetch
                // the related row, or read EntityKey to see the related key without loading the
                // entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.ralritor_o_s_equipamentogeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null value is wired into this entity's relationship manager through
                // InitializeRelatedReference, which lets a reference object arriving through data
                // contract deserialization become this entity's reference for the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.geral_relacionamento>("RalritorModelo.ralritor_o_s_equipamentogeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
    }
}
