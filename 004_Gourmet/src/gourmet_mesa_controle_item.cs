/*
 * Defines an Entity Framework entity object for the gourmet_mesa_controle_item type of the
 * GourmetModelo conceptual model. It holds an int key, a set of nullable scalar columns and
 * references to three related entities. Each scalar property wraps a private field and brackets
 * every write with ReportPropertyChanging and ReportPropertyChanged, so the ObjectContext change
 * tracker and any PropertyChanging/PropertyChanged subscribers see the edit. The
 * geral_funcionario, ralritor_produto and geral_unidade_medida objects are not held in fields.
 * They are fetched from the RelationshipManager that EntityObject supplies, looked up by
 * relationship name and target role. The data-contract attributes let the whole graph, references
 * included, travel through WCF serialization.
 */
namespace Gourmet
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// EdmEntityType binds the class to the model's entity type by namespace and name, so these
    /// strings must match the model metadata for queries to materialize this class.
    /// IsReference=true makes DataContractSerializer write each object once and refer back to it,
    /// so shared or cyclic references in the graph are not duplicated.
    /// </summary>
    [EdmEntityType(NamespaceName="GourmetModelo", Name="gourmet_mesa_controle_item")]
    [Serializable, DataContract(IsReference=true)]
    public class gourmet_mesa_controle_item : EntityObject
    {
        /// <summary>
        /// These are the backing fields for the scalar properties. Only the key is non-nullable, so
        /// a null in any other field means the column holds no value. Write through the properties,
        /// not these fields, or the change tracker never learns of the edit.
        /// </summary>
        private int _codi_mesa_controle_item;
        private int? _codi_mesa_controle;
        private int? _codi_produto;
        private short? _codi_funcionario;
        private decimal? _qtde_produto;
        private decimal? _valo_total;
        private DateTime? _data_item;
        private TimeSpan? _hora_item;
        private short? _codi_unidade_medida;
        private decimal? _prec_unitario;
        private decimal? _valo_desconto;
        private decimal? _perc_desconto;
        private decimal? _cust_unitario;
        private decimal? _cust_total;
        private bool? _stat_pedido_impresso;
        private string _info_adicionais;


        /// <summary>
        /// This factory sets only the key; every other scalar starts as null and no relationship is
        /// set. The initializer runs the key setter. For Creategourmet_mesa_controle_item(5), the
        /// setter sees 0 != 5, reports the change and stores 5. An argument of 0 matches the
        /// default, so it raises no notification.
        /// </summary>
        public static gourmet_mesa_controle_item Creategourmet_mesa_controle_item(int codi_mesa_controle_item)
        {
            return new gourmet_mesa_controle_item { codi_mesa_controle_item = codi_mesa_controle_item };
        }

        /// <summary>
        /// This is the entity key, and IsNullable=false matches the non-nullable int. Its value
        /// feeds the EntityKey that is built when the object is attached to a context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int codi_mesa_controle_item
        {
            get
            {
                return this._codi_mesa_controle_item;
            }
            set
            {
                // Only a different value goes through the notifications. The change tracker does
                // not accept edits to a key member of an entity it already tracks, so re-assigning
                // the current key passes quietly.
                if (this._codi_mesa_controle_item != value)
                {
                    // Changing must come before the field write so the tracker can capture the
                    // original value. Changed follows so it can mark the member modified.
                    this.ReportPropertyChanging("codi_mesa_controle_item");
                    this._codi_mesa_controle_item = StructuralObject.SetValidValue(value, "codi_mesa_controle_item");
                    this.ReportPropertyChanged("codi_mesa_controle_item");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? codi_mesa_controle
        {
            get
            {
                return this._codi_mesa_controle;
            }
            set
            {
                // Unlike the key, non-key setters have no equality check. Assigning the same value
                // still raises both notifications and goes through the change tracker.
                this.ReportPropertyChanging("codi_mesa_controle");
                this._codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                this.ReportPropertyChanged("codi_mesa_controle");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public int? codi_produto
        {
            get
            {
                return this._codi_produto;
            }
            set
            {
                // codi_produto is stored independently of the ralritor_produto navigation property
                // below. This setter writes only the field and never touches the
                // RelationshipManager.
                this.ReportPropertyChanging("codi_produto");
                this._codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_funcionario
        {
            get
            {
                return this._codi_funcionario;
            }
            set
            {
                // This is a short?, narrower than the int? used for codi_produto. An int value
                // must be cast before it can be assigned, and it must fit in -32768..32767.
                this.ReportPropertyChanging("codi_funcionario");
                this._codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                this.ReportPropertyChanged("codi_funcionario");
            }
        }

        /// <summary>
        /// decimal keeps quantities and amounts exact in base ten. For example, 3 × 2.10 gives 6.30
        /// with no binary rounding.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? qtde_produto
        {
            get
            {
                return this._qtde_produto;
            }
            set
            {
                this.ReportPropertyChanging("qtde_produto");
                this._qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? valo_total
        {
            get
            {
                return this._valo_total;
            }
            set
            {
                // No setter here recomputes valo_total from qtde_produto and prec_unitario. Each
                // value is stored exactly as the caller assigns it.
                this.ReportPropertyChanging("valo_total");
                this._valo_total = StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_item
        {
            get
            {
                return this._data_item;
            }
            set
            {
                this.ReportPropertyChanging("data_item");
                this._data_item = StructuralObject.SetValidValue(value, "data_item");
                this.ReportPropertyChanged("data_item");
            }
        }

        /// <summary>
        /// The date and the time of day live in two independent nullable values. A caller who needs
        /// one moment must combine them, e.g. data_item.Value.Date + hora_item.Value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public TimeSpan? hora_item
        {
            get
            {
                return this._hora_item;
            }
            set
            {
                this.ReportPropertyChanging("hora_item");
                this._hora_item = StructuralObject.SetValidValue(value, "hora_item");
                this.ReportPropertyChanged("hora_item");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_unidade_medida
        {
            get
            {
                return this._codi_unidade_medida;
            }
            set
            {
                this.ReportPropertyChanging("codi_unidade_medida");
                this._codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? prec_unitario
        {
            get
            {
                return this._prec_unitario;
            }
            set
            {
                this.ReportPropertyChanging("prec_unitario");
                this._prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                this.ReportPropertyChanged("prec_unitario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? valo_desconto
        {
            get
            {
                return this._valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                this._valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? perc_desconto
        {
            get
            {
                return this._perc_desconto;
            }
            set
            {
                // Both an absolute discount and a percentage are stored, and nothing here relates
                // them. Setting one leaves the other unchanged.
                this.ReportPropertyChanging("perc_desconto");
                this._perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? cust_unitario
        {
            get
            {
                return this._cust_unitario;
            }
            set
            {
                // As with the price fields, the cost values are stored exactly as given, with no
                // derived total.
                this.ReportPropertyChanging("cust_unitario");
                this._cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public decimal? cust_total
        {
            get
            {
                return this._cust_total;
            }
            set
            {
                this.ReportPropertyChanging("cust_total");
                this._cust_total = StructuralObject.SetValidValue(value, "cust_total");
                this.ReportPropertyChanged("cust_total");
            }
        }

        /// <summary>
        /// This nullable bool has three states: null, false and true. Reading .Value when it is
        /// null throws, so tests usually compare with == true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public bool? stat_pedido_impresso
        {
            get
            {
                return this._stat_pedido_impresso;
            }
            set
            {
                this.ReportPropertyChanging("stat_pedido_impresso");
                this._stat_pedido_impresso = StructuralObject.SetValidValue(value, "stat_pedido_impresso");
                this.ReportPropertyChanged("stat_pedido_impresso");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string info_adicionais
        {
            get
            {
                return this._info_adicionais;
            }
            set
            {
                this.ReportPropertyChanging("info_adicionais");
                // The true argument tells SetValidValue the column is nullable, so null is stored;
                // with false, a null would raise a ConstraintException. Non-null strings are kept
                // as given, with no length check here.
                this._info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                this.ReportPropertyChanged("info_adicionais");
            }
        }

        /// <summary>
        /// Each access asks the RelationshipManager for the EntityReference of this relationship
        /// and role, then reads or writes its Value. Reading gives null when the reference holds no
        /// entity. Assigning an entity sets the relationship, and assigning null clears it.
        /// XmlIgnore and SoapIgnore keep the object out of XML and SOAP output, while DataMember
        /// keeps it in data-contract output.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("GourmetModelo", "geral_funcionariogourmet_mesa_controle_item", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "geral_funcionario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "geral_funcionario").Value = value;
            }
        }

        /// <summary>
        /// This exposes the EntityReference itself, for Load, IsLoaded or EntityKey access, and
        /// Browsable(false) hides it from designers. Its relationship and role strings must stay
        /// identical to those in geral_funcionario, or the two properties would address different
        /// references.
        /// </summary>
        [DataMember, Browsable(false)]
        public EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "geral_funcionario");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference, such as one built during deserialization, is wired into this
                // entity by InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle_item", "geral_funcionario", value);
                }
            }
        }

        /// <summary>
        /// This follows the same pattern as geral_funcionario. The qualified name passed to
        /// GetRelatedReference is the model namespace, a dot, then the relationship name from the
        /// attribute.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("GourmetModelo", "ralritor_produtogourmet_mesa_controle_item", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "ralritor_produto").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "ralritor_produto").Value = value;
            }
        }

        /// <summary>
        /// Calling Load() on the returned reference fetches the related entity when the query did
        /// not include it.
        /// </summary>
        [DataMember, Browsable(false)]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "ralritor_produto");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("GourmetModelo.ralritor_produtogourmet_mesa_controle_item", "ralritor_produto", value);
                }
            }
        }

        /// <summary>
        /// This works the same way as the other two navigation properties, over the
        /// geral_unidade_medida relationship. It is not tied to the codi_unidade_medida scalar by
        /// any code here.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("GourmetModelo", "geral_unidade_medidagourmet_mesa_controle_item", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("GourmetModelo.geral_unidade_medidagourmet_mesa_controle_item", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("GourmetModelo.geral_unidade_medidagourmet_mesa_controle_item", "geral_unidade_medida").Value = value;
            }
        }

        [Browsable(false), DataMember]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("GourmetModelo.geral_unidade_medidagourmet_mesa_controle_item", "geral_unidade_medida");
            }
            set
            {
                // As in the other reference setters, null is ignored. A deserialized reference is
                // adopted through InitializeRelatedReference under the same relationship and role
                // strings.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("GourmetModelo.geral_unidade_medidagourmet_mesa_controle_item", "geral_unidade_medida", value);
                }
            }
        }
    }
}
