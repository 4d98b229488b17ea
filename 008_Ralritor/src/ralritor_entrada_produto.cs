/*
 * Defines an Entity Framework entity for the RalritorModelo model, tracked by an object context
 * through its EntityObject base. Every scalar property writes its backing field between
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker sees each edit.
 * StructuralObject.SetValidValue enforces the nullability declared in each property's
 * EdmScalarProperty attribute. The static factory fills only the members that cannot be null. The
 * two navigation members do not hold related objects in fields: they ask the RelationshipManager
 * for a reference or collection, keyed by the private name constants.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer keep object identity, so an entity reached
    /// twice in a graph, such as through its items and back, is written once and referenced
    /// afterwards.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "ralritor_entrada_produto")]
    public class ralritor_entrada_produto : EntityObject
    {
        /// <summary>
        /// Backing fields for the mapped columns. A field's type matches its property's IsNullable
        /// flag: nullable columns use Nullable&lt;T&gt; or string, and required ones use plain
        /// value types.
        /// </summary>
        private int      _codi_entrada;
        private DateTime? _data_entrada;
        private string   _nume_documento_entrada;
        private short?   _codi_relacionamento;
        private string   _obse_entrada_produto;
        /// <summary>
        /// Decimal totals start at 0 when never assigned, so a new entity saved without them
        /// persists zeros rather than failing.
        /// </summary>
        private decimal  _valo_total_produto;
        private decimal  _valo_total_frete;
        private short?   _codi_empresa;
        private decimal  _valo_total_icms_substituicao;
        private decimal  _valo_total_ipi;
        private decimal  _valo_total_outras;
        private decimal  _valo_total_seguros;
        private decimal  _valo_total_desconto;
        private decimal  _valo_total_icms_credito;
        private decimal  _valo_total_liquido;
        private int      _codi_pedido_compra;
        private string   _situ_entrada_produto;
        private string   _tipo_entrada;
        private int      _codi_nf_entrada;
        private string   _esto_balcao_deposito;

        /// <summary>
        /// These names must match the association and end names in the RalritorModelo model. A
        /// mismatch throws at runtime when the relationship manager resolves them. The navigation
        /// attributes below repeat the same names as literals, so change both together.
        /// </summary>
        private const string relacionamento_nome    = "RalritorModelo.geral_relacionamentosupra_entrada_produto";
        private const string relacionamento_destino = "geral_relacionamento";
        /// <summary>
        /// The item association has the item entity on its many side, which is why the item member
        /// further down is a collection rather than a single reference.
        /// </summary>
        private const string itens_nome             = "RalritorModelo.ralritor_entrada_produtosupra_entrada_produto_item";
        private const string itens_destino          = "ralritor_entrada_produto_item";

        /// <summary>
        /// The object context materializes query results through this parameterless constructor
        /// before filling properties through the setters.
        /// </summary>
        public ralritor_entrada_produto()
        {
        }

        /// <summary>
        /// Takes only the members whose properties are declared non-nullable. data_entrada,
        /// nume_documento_entrada, codi_relacionamento, obse_entrada_produto, codi_empresa and
        /// tipo_entrada remain null, and both navigation members start empty.
        /// </summary>
        public static ralritor_entrada_produto Createsupra_entrada_produto(int codi_entrada, decimal valo_total_produto, decimal valo_total_frete, decimal valo_total_icms_substituicao, decimal valo_total_ipi, decimal valo_total_outras, decimal valo_total_seguros, decimal valo_total_desconto, decimal valo_total_icms_credito, decimal valo_total_liquido, int codi_pedido_compra, string situ_entrada_produto, int codi_nf_entrada, string esto_balcao_deposito)
        {
            // The new instance is detached, so these assignments raise notifications that no
            // change tracker records. The caller must add it to a context for it to be saved.
            ralritor_entrada_produto entrada = new ralritor_entrada_produto();
            // Assigning the key here, while the entity is still detached, avoids the key-change
            // checks that apply once the entity is attached.
            entrada.codi_entrada                 = codi_entrada;
            entrada.valo_total_produto           = valo_total_produto;
            entrada.valo_total_frete             = valo_total_frete;
            entrada.valo_total_icms_substituicao = valo_total_icms_substituicao;
            entrada.valo_total_ipi               = valo_total_ipi;
            entrada.valo_total_outras            = valo_total_outras;
            entrada.valo_total_seguros           = valo_total_seguros;
            entrada.valo_total_desconto          = valo_total_desconto;
            entrada.valo_total_icms_credito      = valo_total_icms_credito;
            entrada.valo_total_liquido           = valo_total_liquido;
            entrada.codi_pedido_compra           = codi_pedido_compra;
            // situ_entrada_produto and esto_balcao_deposito are validated as non-nullable, so
            // passing null for either throws in the setter and no entity is returned.
            entrada.situ_entrada_produto         = situ_entrada_produto;
            entrada.codi_nf_entrada              = codi_nf_entrada;
            entrada.esto_balcao_deposito         = esto_balcao_deposito;
            return entrada;
        }

        /// <summary>
        /// The only key member. The object context identifies the entity by this value, so it must
        /// be unique among tracked instances of the type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_entrada
        {
            get { return _codi_entrada; }
            set
            {
                // Unlike the other setters, this one returns early when the value is unchanged.
                // Assigning 5 when the key is already 5 raises no notifications and leaves the
                // tracker untouched.
                if (_codi_entrada != value)
                {
                    ReportPropertyChanging("codi_entrada");
                    _codi_entrada = StructuralObject.SetValidValue(value, "codi_entrada");
                    ReportPropertyChanged("codi_entrada");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? data_entrada
        {
            get { return _data_entrada; }
            set
            {
                // No equality check here. Assigning the current value still reports a change, so
                // the property is marked modified and included in the next update.
                ReportPropertyChanging("data_entrada");
                // For a nullable value type, SetValidValue passes null through unchanged, which
                // matches IsNullable = true above.
                _data_entrada = StructuralObject.SetValidValue(value, "data_entrada");
                ReportPropertyChanged("data_entrada");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nume_documento_entrada
        {
            get { return _nume_documento_entrada; }
            set
            {
                ReportPropertyChanging("nume_documento_entrada");
                // The true argument allows null, so clearing the document number stores null
                // without throwing.
                _nume_documento_entrada = StructuralObject.SetValidValue(value, true, "nume_documento_entrada");
                ReportPropertyChanged("nume_documento_entrada");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_relacionamento
        {
            get { return _codi_relacionamento; }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string obse_entrada_produto
        {
            get { return _obse_entrada_produto; }
            set
            {
                ReportPropertyChanging("obse_entrada_produto");
                _obse_entrada_produto = StructuralObject.SetValidValue(value, true, "obse_entrada_produto");
                ReportPropertyChanged("obse_entrada_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_produto
        {
            get { return _valo_total_produto; }
            set
            {
                // Each decimal total is stored exactly as given. The setter does no rounding and
                // checks neither sign nor range.
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_frete
        {
            get { return _valo_total_frete; }
            set
            {
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_empresa
        {
            get { return _codi_empresa; }
            set
            {
                ReportPropertyChanging("codi_empresa");
                // codi_empresa is a plain nullable column. No navigation member for it exists in
                // this class.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_icms_substituicao
        {
            get { return _valo_total_icms_substituicao; }
            set
            {
                ReportPropertyChanging("valo_total_icms_substituicao");
                _valo_total_icms_substituicao = StructuralObject.SetValidValue(value, "valo_total_icms_substituicao");
                ReportPropertyChanged("valo_total_icms_substituicao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_ipi
        {
            get { return _valo_total_ipi; }
            set
            {
                ReportPropertyChanging("valo_total_ipi");
                _valo_total_ipi = StructuralObject.SetValidValue(value, "valo_total_ipi");
                ReportPropertyChanged("valo_total_ipi");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_outras
        {
            get { return _valo_total_outras; }
            set
            {
                ReportPropertyChanging("valo_total_outras");
                _valo_total_outras = StructuralObject.SetValidValue(value, "valo_total_outras");
                ReportPropertyChanged("valo_total_outras");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_seguros
        {
            get { return _valo_total_seguros; }
            set
            {
                ReportPropertyChanging("valo_total_seguros");
                _valo_total_seguros = StructuralObject.SetValidValue(value, "valo_total_seguros");
                ReportPropertyChanged("valo_total_seguros");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_desconto
        {
            get { return _valo_total_desconto; }
            set
            {
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_icms_credito
        {
            get { return _valo_total_icms_credito; }
            set
            {
                ReportPropertyChanging("valo_total_icms_credito");
                _valo_total_icms_credito = StructuralObject.SetValidValue(value, "valo_total_icms_credito");
                ReportPropertyChanged("valo_total_icms_credito");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal valo_total_liquido
        {
            get { return _valo_total_liquido; }
            set
            {
                // Stored like the other totals. Nothing in this class recomputes
                // valo_total_liquido when the product, freight, tax or discount totals change, so
                // callers must keep it consistent.
                ReportPropertyChanging("valo_total_liquido");
                _valo_total_liquido = StructuralObject.SetValidValue(value, "valo_total_liquido");
                ReportPropertyChanged("valo_total_liquido");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int codi_pedido_compra
        {
            get { return _codi_pedido_compra; }
            set
            {
                // The purchase order code is a non-nullable int, so an entry linked to no order is
                // still saved with 0 unless the caller sets another value.
                ReportPropertyChanging("codi_pedido_compra");
                _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                ReportPropertyChanged("codi_pedido_compra");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string situ_entrada_produto
        {
            get { return _situ_entrada_produto; }
            set
            {
                // ReportPropertyChanging has already fired when the next line runs. If the next
                // line throws on null, the changing notification is never paired with a changed
                // one, and the field keeps its old value.
                ReportPropertyChanging("situ_entrada_produto");
                // The false argument rejects null, throwing a constraint exception, whereas
                // tipo_entrada below accepts null.
                _situ_entrada_produto = StructuralObject.SetValidValue(value, false, "situ_entrada_produto");
                ReportPropertyChanged("situ_entrada_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string tipo_entrada
        {
            get { return _tipo_entrada; }
            set
            {
                ReportPropertyChanging("tipo_entrada");
                _tipo_entrada = StructuralObject.SetValidValue(value, true, "tipo_entrada");
                ReportPropertyChanged("tipo_entrada");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int codi_nf_entrada
        {
            get { return _codi_nf_entrada; }
            set
            {
                ReportPropertyChanging("codi_nf_entrada");
                _codi_nf_entrada = StructuralObject.SetValidValue(value, "codi_nf_entrada");
                ReportPropertyChanged("codi_nf_entrada");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string esto_balcao_deposito
        {
            get { return _esto_balcao_deposito; }
            set
            {
                // Same ordering as situ_entrada_produto: if null is rejected on the next line, the
                // changing notification is left unpaired and the old value stays.
                ReportPropertyChanging("esto_balcao_deposito");
                _esto_balcao_deposito = StructuralObject.SetValidValue(value, false, "esto_balcao_deposito");
                ReportPropertyChanged("esto_balcao_deposito");
            }
        }

        //-----------------RELACIONAMENTOS----------------------
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "geral_relacionamentosupra_entrada_produto", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            // Reads the single related entity through its EntityReference. Value is null when the
            // reference holds no entity, for example when it has not been loaded yet.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(relacionamento_nome, relacionamento_destino).Value; }
            // Assigning Value changes the relationship in the relationship manager. It does not
            // write the codi_relacionamento scalar field in this class.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(relacionamento_nome, relacionamento_destino).Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            // Returns the reference object itself, which exposes Load and IsLoaded for callers
            // that need to fetch the related entity explicitly.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(relacionamento_nome, relacionamento_destino); }
            set
            {
                // Null is ignored, so a serializer or caller that assigns null leaves the existing
                // reference in place. A non-null value is handed to the relationship manager as
                // this end's reference.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>(relacionamento_nome, relacionamento_destino, value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_entrada_produtosupra_entrada_produto_item", "ralritor_entrada_produto_item")]
        public EntityCollection<ralritor_entrada_produto_item> ralritor_entrada_produto_item
        {
            // The relationship manager supplies the collection of related items. Adding to or
            // removing from it changes the association that the context persists.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_entrada_produto_item>(itens_nome, itens_destino); }
            set
            {
                // As with the reference above, null is ignored. A non-null collection, such as one
                // produced by deserialization, is given to the relationship manager to initialize
                // this end.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_entrada_produto_item>(itens_nome, itens_destino, value);
            }
        }
    }
}
